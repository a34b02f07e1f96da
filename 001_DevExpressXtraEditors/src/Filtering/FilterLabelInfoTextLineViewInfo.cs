/*
 * Holds one line of label text with its position and size, fixed at construction. Bounds builds a
 * new Rectangle from the stored x, y, width and height on every read.
 */
using System.ComponentModel;
namespace DevExpress.XtraEditors.Filtering {
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class FilterLabelInfoTextLineViewInfo {
		readonly string text;
		readonly int x;
		readonly int y;
		readonly int width;
		readonly int height;
		public FilterLabelInfoTextLineViewInfo(string text, int x, int y, int width, int height) {
			this.text = text;
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
		public string Text { get { return text; } }
		public int X { get { return x; } }
		public int Y { get { return y; } }
		public int Width { get { return width; } }
		public int Height { get { return height; } }
		public System.Drawing.Rectangle Bounds { get { return new System.Drawing.Rectangle(X, Y, Width, Height); } }
	}
}

/*
 * Converts between a block of text and its lines: TextToLines splits on CR, LF or CRLF, and
 * LinesToText joins lines with CRLF.
 */
using System.Collections;
using System.Text;

namespace DevExpress.XtraEditors {
	public class LinesConverter {
		public static string[] TextToLines(string text) {
			ArrayList lines = new ArrayList();
			string line;
			for(int start = 0; start < text.Length;) {
				int i = start;
				for(; i < text.Length; i++) {
					char c = text[i];
					if(c == '\r' || c == '\n') break;
				}
				line = text.Substring(start, i - start);
				lines.Add(line);
				// CR followed by LF counts as one break, but LF followed by CR counts as two:
				// "a\n\rb" yields "a", "", "b".
				if(i < text.Length && text[i] == '\r') i++;
				if(i < text.Length && text[i] == '\n') i++;
				start = i;
			}
			// A trailing break adds a final empty line, so "a\r\n" yields "a", "" and joins back
			// to the same text; empty text yields an empty array.
			if (text.Length > 0)
				if (text[text.Length - 1] == '\r' || text[text.Length - 1] == '\n')
					lines.Add("");
			return lines.ToArray(typeof(string)) as string[];
		}
		public static string LinesToText(string[] value) {
			if(value == null || value.Length == 0) return "";
			StringBuilder result = new StringBuilder(value[0]);
			for(int i = 1; i < value.Length; i++) {
				result.Append("\r\n");
				result.Append(value[i]);
			}
			return result.ToString();
		}
	}
}

/*
 * Picks the EditorButtonPainter for an editor button from a border style, a look-and-feel or a
 * graphics cache. Fixed border styles map to shared painters kept in a per-thread array indexed by
 * the enum value. A Default style, or a style that is not a BorderStyles value, is resolved
 * through the look-and-feel's active style, which can return a new WindowsXP, skin or
 * look-and-feel painter instead of a shared one. Every style/look-and-feel overload funnels into
 * the three-argument GetPainter.
 */
using System;
using System.Drawing.Text;
using DevExpress.XtraEditors.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Utils.WXPaint;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
namespace DevExpress.XtraEditors.Controls {
	public class EditorButtonHelper {
		/// <summary>
		/// Each thread builds its own array on first use through the Painters getter, so shared
		/// painter instances never cross threads.
		/// </summary>
		[ThreadStatic] 
		static EditorButtonPainter[] painters;
		static EditorButtonPainter[] Painters {
			get {
				if(painters == null) CreatePainters();
				return painters;
			}
		}
		static void CreatePainters() {
			// Slots are indexed by the enum value cast to int, so each value set below must be
			// less than the count of BorderStyles values.
			painters = new EditorButtonPainter[Enum.GetValues(typeof(BorderStyles)).Length];
			painters[(int)BorderStyles.NoBorder] = new EditorButtonPainter(new NoBorderButtonObjectPainter());
			painters[(int)BorderStyles.Simple] = new EditorButtonPainter(new SimpleButtonObjectPainter());
			painters[(int)BorderStyles.Flat] = new EditorButtonPainter(new FlatButtonObjectPainter());
			painters[(int)BorderStyles.HotFlat] = new EditorButtonPainter(new HotFlatButtonObjectPainter());
			painters[(int)BorderStyles.UltraFlat] = new EditorButtonPainter(new UltraFlatButtonObjectPainter());
			painters[(int)BorderStyles.Style3D] = new EditorButtonPainter(new Style3DButtonObjectPainter());
			painters[(int)BorderStyles.Office2003] = new EditorButtonPainter(new Office2003ButtonObjectPainter());
			// The Default slot holds the in-bars Office2003 painter, which editor buttons asking
			// for Office2003 are redirected to further down.
			painters[(int)BorderStyles.Default] = new EditorButtonPainter(new Office2003ButtonInBarsObjectPainter());
		}
		public static EditorButtonPainter GetPainter(BorderStyles style) {
			return GetPainter(style, (UserLookAndFeel)null);
		}
		public static EditorButtonPainter GetPainter(object style, UserLookAndFeel lookAndFeel, bool editorButton) {
			// The cast yields null both for a null style and for a boxed value of another type,
			// such as PaintStyles, so both take the look-and-feel route.
			BorderStyles? result = style as BorderStyles?;
			if(result == null || result == BorderStyles.Default) {
				if(lookAndFeel == null) lookAndFeel = UserLookAndFeel.Default;
				// Example: with an Office2003 active style and a Default style, result becomes
				// Office2003 and falls through to the array lookup, or to the Default slot when
				// editorButton is true.
				switch(lookAndFeel.ActiveStyle) {
					case ActiveLookAndFeelStyle.WindowsXP: return new WindowsXPEditorButtonPainter();
					case ActiveLookAndFeelStyle.Skin: {
							var paintStyle = (style as PaintStyles?);
							if(paintStyle == null) return new SkinEditorButtonPainter(lookAndFeel);
							return new StyledSkinEditorButtonPainter(lookAndFeel, paintStyle.Value);
						}
					case ActiveLookAndFeelStyle.Office2003: result = BorderStyles.Office2003; break;
					default: return new EditorButtonPainter(lookAndFeel.Painter.Button);
				}
			}
			// Under a skin, an explicit NoBorder style still gets a new skin painter rather than
			// the shared NoBorder one.
			if(lookAndFeel != null && result == BorderStyles.NoBorder && lookAndFeel.ActiveStyle == ActiveLookAndFeelStyle.Skin)
				return new SkinEditorButtonPainter(lookAndFeel);
			if(editorButton && result == BorderStyles.Office2003) {
				result = BorderStyles.Default;
			}
			return Painters[(int)result.Value];
		}
		public static EditorButtonPainter GetPainter(BorderStyles style, UserLookAndFeel lookAndFeel) {
			return GetPainter(style, lookAndFeel, false);
		}
		public static EditorButtonPainter GetPainter(object style, UserLookAndFeel lookAndFeel) {
			return GetPainter(style, lookAndFeel, false);
		}
		public static EditorButtonPainter GetPainter(DevExpress.Utils.Drawing.GraphicsCache cache, Func<DevExpress.Skins.ISkinProvider, SkinEditorButtonPainter> createPainter = null) {
			// The cache itself is passed as the skin provider, and the optional factory lets
			// callers supply a SkinEditorButtonPainter subtype.
			if(cache != null && !string.IsNullOrEmpty(cache.ActiveSkinName)) {
				Func<DevExpress.Skins.ISkinProvider, SkinEditorButtonPainter> painterCreator = createPainter ?? (fProvider => new SkinEditorButtonPainter(fProvider));
				return painterCreator(cache);
			}
			return GetPainter(BorderStyles.Default);
		}
		public static EditorButtonPainter GetWindowsXPPainter() {
			// Without themes the shared Flat painter is used as the fallback.
			if(WXPPainter.Default.ThemesEnabled == true) return new WindowsXPEditorButtonPainter();
			return GetPainter(BorderStyles.Flat);
		}
	}
}

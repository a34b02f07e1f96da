/*
 * Builds tooltip info for a color. Both public overloads pass into one private builder that takes
 * the color, a display format and a tag object. The builder fills event args with the color's name
 * as title and an RGB or hex string as content. It lets an optional callback change them, then
 * copies the result into both the plain Title/Text fields and a SuperToolTip.
 */
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Extensions;

namespace DevExpress.XtraEditors {
	public class ColorItemUtils {
		public static ToolTipControlInfo GetTooltipInfo(ColorItemInfo item, ColorTooltipFormat format, Action<ColorPickEditTooltipShowingEventArgs> raiseTooltipShowingAction = null) {
			return GetTooltipInfo(item.Color, format, item, raiseTooltipShowingAction);
		}
		public static ToolTipControlInfo GetTooltipInfo(Color color, ColorTooltipFormat format, Action<ColorPickEditTooltipShowingEventArgs> raiseTooltipShowingAction = null) {
			return GetTooltipInfo(color, format, color, raiseTooltipShowingAction);
		}
		static ToolTipControlInfo GetTooltipInfo(Color color, ColorTooltipFormat format, object tag, Action<ColorPickEditTooltipShowingEventArgs> raiseTooltipShowingAction) {
			ToolTipControlInfo info = new ToolTipControlInfo();
			var args = new ColorPickEditTooltipShowingEventArgs(color, GetTitleText(color), GetHint(color, format), format);
			// The callback runs before anything is read from args, so its edits to TitleText or
			// ContentText reach both the plain tip and the super tip.
			if(raiseTooltipShowingAction != null) raiseTooltipShowingAction(args);
			// An empty title is skipped instead of being set as a blank header.
			if(args.TitleText != string.Empty)
				info.Title = args.TitleText;
			info.Text = args.ContentText;
			// The tag is the ColorItemInfo for the first overload and the boxed Color for the
			// second.
			info.Object = tag;
			info.ToolTipLocation = ToolTipLocation.BottomRight;
			info.Interval = 500;
			info.SuperTip = GetSuperTip(args);
			return info;
		}
		static string GetTitleText(Color color) {
			return KnownColorsUtil.GetColorName(color);
		}
		static DevExpress.Utils.SuperToolTip GetSuperTip(ColorPickEditTooltipShowingEventArgs args) {
			DevExpress.Utils.SuperToolTip tip = new DevExpress.Utils.SuperToolTip();
			if(args.TitleText != string.Empty)
				tip.Items.Add(new DevExpress.Utils.ToolTipTitleItem() { Text = args.TitleText });
			tip.Items.Add(new DevExpress.Utils.ToolTipItem() { Text = args.ContentText });
			return tip;
		}
		static string GetHint(Color color, ColorTooltipFormat format) {
			// RGB gives decimal components, e.g. "255; 128; 0". Any other format falls through to
			// hex, e.g. "#FF8000". Alpha is shown in neither.
			if(format == ColorTooltipFormat.RGB) return string.Format("{0}; {1}; {2}", color.R.ToString(), color.G.ToString(), color.B.ToString());
			return string.Format("#{0}{1}{2}", color.R.ToString("X02"), color.G.ToString("X02"), color.B.ToString("X02"));
		}
	}
}

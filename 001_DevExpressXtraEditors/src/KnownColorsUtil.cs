/*
 * Maps colors to names through one shared instance built in the static constructor. Its lookup
 * table is filled by reflecting over every public static Color property of Color and is keyed by
 * ARGB value. GetColorName returns the exact name when the ARGB value matches, and the empty
 * color's name for an empty color. Otherwise it returns the name of the nearest color in a fixed
 * short palette, measured by squared RGB distance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;

namespace DevExpress.XtraEditors {
	public class KnownColorsUtil {
		/// <summary>
		/// Compares by ToArgb only, so Color.Red and Color.FromArgb(255, 0, 0) count as equal and
		/// hash alike.
		/// </summary>
		public class ColorEqualityComparer : EqualityComparer<Color> {
			public override bool Equals(Color left, Color right) {
				return left.ToArgb() == right.ToArgb();
			}
			public override int GetHashCode(Color obj) {
				return obj.ToArgb();
			}
		}
		static KnownColorsUtil instance;
		static KnownColorsUtil() {
			instance = new KnownColorsUtil();
		}
		Dictionary<Color, string> dict;
		/// <summary>
		/// Candidate palette for naming by nearest color. Each entry is a named Color property, so
		/// FromRGB can look it up in dict.
		/// </summary>
		List<Color> understandableColors;
		/// <summary>
		/// DoLoad is virtual and called here, so an override runs before any subclass constructor
		/// body.
		/// </summary>
		protected KnownColorsUtil() {
			dict = DoLoad();
			understandableColors = LoadKnownColors();
		}
		List<Color> LoadKnownColors() {
			return new List<Color>() {
				Color.FromKnownColor(KnownColor.Black),
				Color.FromKnownColor(KnownColor.Maroon),
				Color.FromKnownColor(KnownColor.Red),
				Color.FromKnownColor(KnownColor.Gray),
				Color.FromKnownColor(KnownColor.LawnGreen),
				Color.FromKnownColor(KnownColor.LightCoral),
				Color.FromKnownColor(KnownColor.DarkOrange),
				Color.FromKnownColor(KnownColor.Green),
				Color.FromKnownColor(KnownColor.Lime),
				Color.FromKnownColor(KnownColor.DarkTurquoise),
				Color.FromKnownColor(KnownColor.DeepSkyBlue),
				Color.FromKnownColor(KnownColor.GreenYellow),
				Color.FromKnownColor(KnownColor.PaleGreen),
				Color.FromKnownColor(KnownColor.LightCyan),
				Color.FromKnownColor(KnownColor.DeepPink),
				Color.FromKnownColor(KnownColor.Plum),
				Color.FromKnownColor(KnownColor.Goldenrod),
				Color.FromKnownColor(KnownColor.DarkGoldenrod),
				Color.FromKnownColor(KnownColor.DarkViolet),
				Color.FromKnownColor(KnownColor.Pink),
				Color.FromKnownColor(KnownColor.SpringGreen),
				Color.FromKnownColor(KnownColor.LightGreen),
				Color.FromKnownColor(KnownColor.Teal),
				Color.FromKnownColor(KnownColor.Aqua),
				Color.FromKnownColor(KnownColor.Aquamarine),
				Color.FromKnownColor(KnownColor.MediumVioletRed),
				Color.FromKnownColor(KnownColor.DarkBlue),
				Color.FromKnownColor(KnownColor.MediumBlue),
				Color.FromKnownColor(KnownColor.DodgerBlue),
				Color.FromKnownColor(KnownColor.SteelBlue),
				Color.FromKnownColor(KnownColor.LightBlue),
				Color.FromKnownColor(KnownColor.SkyBlue),
				Color.FromKnownColor(KnownColor.LightSkyBlue),
				Color.FromKnownColor(KnownColor.Blue),
				Color.FromKnownColor(KnownColor.Purple),
				Color.FromKnownColor(KnownColor.Violet),
				Color.FromKnownColor(KnownColor.Fuchsia),
				Color.FromKnownColor(KnownColor.Gold),
				Color.FromKnownColor(KnownColor.DarkKhaki),
				Color.FromKnownColor(KnownColor.YellowGreen),
				Color.FromKnownColor(KnownColor.Olive),
				Color.FromKnownColor(KnownColor.Yellow),
				Color.FromKnownColor(KnownColor.Khaki),
				Color.FromKnownColor(KnownColor.LightGoldenrodYellow),
				Color.FromKnownColor(KnownColor.White),
				Color.FromKnownColor(KnownColor.DimGray),
				Color.FromKnownColor(KnownColor.Silver)
			};
		}
		protected virtual Dictionary<Color, string> DoLoad() {
			Dictionary<Color, string> result = new Dictionary<Color, string>(new ColorEqualityComparer());
			foreach(var pi in GetColorProperties()) {
				var color = (Color)pi.GetValue(null, null);
				// Some properties share one ARGB value, such as Aqua and Cyan. Only the name that
				// reflection returns first is kept, and later duplicates are skipped instead of
				// throwing.
				if(!result.ContainsKey(color))
					result.Add(color, pi.Name);
			}
			return result;
		}
		protected IEnumerable<PropertyInfo> GetColorProperties() {
			var type = typeof(Color);
			return type.GetProperties(BindingFlags.Public | BindingFlags.Static).Where(pr => pr.PropertyType == typeof(Color));
		}
		public static bool IsKnownColor(Color color) {
			return instance.dict.ContainsKey(color);
		}
		public static string GetColorName(Color color) {
			if(IsKnownColor(color)) return instance.dict[color];
			// An empty color that matches no key returns Color.Empty.Name instead of a nearest
			// match.
			if(color.IsEmpty) return Color.Empty.Name;
			return FromRGB(color);
		}
		static string FromRGB(Color color) {
			string result = string.Empty;
			// Starting at infinity makes the first palette entry win the first comparison, so a
			// non-empty palette always yields a name.
			double minDistance = Double.PositiveInfinity;
			foreach(var knownColor in instance.understandableColors) {
				double dist = CalcDistance(color, knownColor);
				if(dist < minDistance) {
					minDistance = dist;
					result = instance.dict[knownColor];
				}
			}
			return result;
		}
		static double CalcDistance(Color color, Color probe) {
			// Squared Euclidean distance over R, G and B. Alpha is ignored, and no root is taken
			// because only the ordering matters. E.g. (250, 10, 10) against Red (255, 0, 0) gives
			// 25 + 100 + 100 = 225.
			return (color.R - probe.R) * (color.R - probe.R) + (color.G - probe.G) * (color.G - probe.G) + (color.B - probe.B) * (color.B - probe.B);
		}
	}
}

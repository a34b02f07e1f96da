/*
 * Builds a tile group captioned "Today" that holds a plain mail tile and a weather tile with two
 * frames. It prints the group's caption and item names. It then sets the weather tile to each
 * frame index in order and prints the tile's element texts, joined by slashes. Last, it looks the
 * mail tile up by its text and prints its name.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;

namespace LibraryExample
{
    /// <summary>The tile control's lines: a group with items, one of which shows its frames in turn.</summary>
    static class Tiles
    {
        public static void Print()
        {
            var group = new TileGroup { Text = "Today" };
            group.Items.Add(new TileItem { Name = "mail", Text = "Mail" });
            var weather = new TileItem { Name = "weather" };
            weather.Frames.Add(new TileItemFrame { Text = "Sunny", Text2 = "21 °C" });
            weather.Frames.Add(new TileItemFrame { Text = "Rain", Text2 = "14 °C" });
            group.Items.Add(weather);

            Console.WriteLine("Tile group \"" + group.Text + "\": " + string.Join(", ", group.Items.Select(item => item.Name)));
            for (int i = 0; i < weather.Frames.Count; i++)
            {
                weather.CurrentFrameIndex = i;
                Console.WriteLine("  weather, frame " + (i + 1) + ": " + string.Join(" / ", weather.Elements.Select(element => element.Text)));
            }
            Console.WriteLine("  found by text \"Mail\": " + group.GetTileItemByText("Mail").Name);
        }
    }
}

/*
 * Wraps one square of the visualizer grid: a colour plus the Shape that draws it, which can be
 * swapped between a 92-pixel square and an 80-pixel circle with a rim. Each swap builds a new
 * Shape and puts it where the old one sat on its Canvas, so callers keep the LumiaTile and must
 * read Tile again to get the current shape. The two static colour pickers share one Random and
 * serve both new tiles and whole-grid colour changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Shapes;

namespace MusicTest
{
    public class LumiaTile
    {
        /// <summary>
        /// One generator for the whole class, so tiles built in the same instant still get
        /// different colours; separate Random objects created at once from the clock can repeat the
        /// same sequence.
        /// </summary>
        public static Random r = new Random();

        public Color Color { get; set; }
        public Shape Tile { get; set; }

        /// <summary>
        /// The first shape is made before the tile has a parent, so Rectangle only builds it, and
        /// LumiaVisuals then places it and adds it to the canvas.
        /// </summary>
        public LumiaTile()
        {
            Color = GetRandomColor();
            Rectangle();
        }

        public void Rectangle()
        {
            // Position and parent stay at 0 and none for a tile with no shape yet, and in that
            // case the new shape is left for the caller to add.
            double left = 0, top = 0;
            System.Windows.Controls.Canvas parent = null;

            if (Tile != null)
            {
                left = System.Windows.Controls.Canvas.GetLeft(Tile);
                top = System.Windows.Controls.Canvas.GetTop(Tile);
                parent = (System.Windows.Controls.Canvas)Tile.Parent;
                // The old shape has to come off the canvas before its replacement is added, or
                // both would be drawn. This cast expects the parent to be a Canvas, or none yet.
                if (parent != null)
                {
                    parent.Children.Remove(Tile);
                }
            }
            Tile = new Rectangle();
            Tile.Width = 92;
            Tile.Height = 92;
            Tile.Stroke = null;
            Tile.Fill = new SolidColorBrush(Color);
            // Every new shape starts at half opacity, so a swap also resets whatever level the
            // audio had raised it to.
            Tile.Opacity = 0.5;
            if (parent != null)
            {
                parent.Children.Add(Tile);
                System.Windows.Controls.Canvas.SetLeft(Tile, left);
                System.Windows.Controls.Canvas.SetTop(Tile, top);
            }
        }

        /// <summary>
        /// Same swap as Rectangle, but an 80-pixel circle whose 10-pixel edge uses the fill colour
        /// at alpha 128 of 255, a half-transparent rim.
        /// </summary>
        public void LED()
        {
            double left = 0, top = 0;
            System.Windows.Controls.Canvas parent = null;

            if (Tile != null)
            {
                left = System.Windows.Controls.Canvas.GetLeft(Tile);
                top = System.Windows.Controls.Canvas.GetTop(Tile);
                parent = (System.Windows.Controls.Canvas)Tile.Parent;
                if (parent != null)
                {
                    parent.Children.Remove(Tile);
                }
            }
            Tile = new Ellipse();
            Tile.Width = 80;
            Tile.Height = 80;
            Tile.Fill = new SolidColorBrush(Color);
            Tile.Stroke = new SolidColorBrush(Color.FromArgb(128, Color.R, Color.G, Color.B));
            Tile.StrokeThickness = 10;
            Tile.Opacity = 0.5;
            if (parent != null)
            {
                parent.Children.Add(Tile);
                System.Windows.Controls.Canvas.SetLeft(Tile, left);
                System.Windows.Controls.Canvas.SetTop(Tile, top);
            }
        }

        public static Color GetRandomColor()
        {
            Color c = Color.FromArgb(255, 0, 0, 0);
            // Next(0, 18) yields 0 to 17. Nine of those 18 values (0 and 7 to 14) pick the first
            // colour, so it comes up half the time; black takes four (6 and 15 to 17), and white
            // and each other colour take one each, 1 in 18.
            int ir = r.Next(0, 18);
            switch (ir)
            {
                case 0:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                    c = Color.FromArgb(255, 27, 161, 226);
                    break;
                case 1:
                    c = Color.FromArgb(255, 162, 193, 57);
                    break;
                case 2:
                    c = Color.FromArgb(255, 255, 0, 151);
                    break;
                case 3:
                    c = Color.FromArgb(255, 240, 150, 9);
                    break;
                case 4:
                    c = Color.FromArgb(255, 162, 0, 255);
                    break;
                case 5:
                    c = Colors.White;
                    break;
                case 6:
                case 15:
                case 16:
                case 17:
                    c = Colors.Black;
                    break;
            }
            return c;
        }

        public static Color GetBrightColor()
        {
            Color c = Color.FromArgb(255, 0, 0, 0);
            // Next(0, 5) covers exactly the five cases, each 1 in 5, so the black starting value
            // is never returned; the five colours are GetRandomColor's non-black, non-white ones.
            int ir = r.Next(0, 5);
            switch (ir)
            {
                case 0:
                    c = Color.FromArgb(255, 27, 161, 226);
                    break;
                case 1:
                    c = Color.FromArgb(255, 162, 193, 57);
                    break;
                case 2:
                    c = Color.FromArgb(255, 255, 0, 151);
                    break;
                case 3:
                    c = Color.FromArgb(255, 240, 150, 9);
                    break;
                case 4:
                    c = Color.FromArgb(255, 162, 0, 255);
                    break;
            }
            return c;
        }
    }
}

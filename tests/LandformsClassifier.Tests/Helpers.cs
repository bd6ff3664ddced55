using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace LandformsClassifier.Tests
{
    /// <summary>
    /// A Terrain on a PictureBox whose Image is a Bitmap of its size, as the window makes it,
    /// fed with lattice files written for the test.
    /// </summary>
    sealed class Canvas
    {
        public readonly Bitmap Image;
        public readonly Terrain Terrain;
        private int width;
        private int height;

        public Canvas(int size)
        {
            Image = new Bitmap(size, size);
            var box = new PictureBox { Width = size, Height = size, Image = Image };
            Terrain = new Terrain(Graphics.FromImage(Image), box);
        }

        /// <summary>
        /// Loads a width x height lattice; z returns null where a cell has no point. The
        /// coordinates are spread by width / (width - 1), so that point (x, y) gets column x and
        /// row height - 1 - y of the grid, one point a cell.
        /// </summary>
        public bool Load(int width, int height, Func<int, int, double?> z)
        {
            this.width = width;
            this.height = height;
            var text = new StringBuilder();
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    double? value = z(x, y);
                    if (value.HasValue)
                        text.AppendFormat(CultureInfo.InvariantCulture, "{0} {1} {2}\n", X(x), Y(y), value.Value);
                }
            return Terrain.LoadFile(Write(text.ToString()));
        }

        public double X(int x)
        {
            return x * (double)width / (width - 1);
        }

        public double Y(int y)
        {
            return y * (double)height / (height - 1);
        }

        /// <summary>
        /// The colour of lattice point (x, y) in a whole image drawn at 1:1 scale.
        /// </summary>
        public int At(int x, int y)
        {
            return Image.GetPixel((int)Math.Round(X(x)), Image.Height - 1 - (int)Math.Round(Y(y))).ToArgb();
        }

        public int[] Pixels()
        {
            var pixels = new int[Image.Width * Image.Height];
            for (int y = 0; y < Image.Height; y++)
                for (int x = 0; x < Image.Width; x++)
                    pixels[y * Image.Width + x] = Image.GetPixel(x, y).ToArgb();
            return pixels;
        }

        public static string Write(string content)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, content);
            return path;
        }
    }
}

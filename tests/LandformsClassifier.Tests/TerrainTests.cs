/*
 * Checks each image the window can request. It loads terrains built from formulas through the
 * Canvas helper and reads colours back from the bitmap. Most tests put a 41 x 41 lattice on a
 * 45-pixel canvas, so each lattice point falls on its own pixel. Cone peaks at 40 at (20, 20) and
 * falls by 2 per lattice step. Larger grids serve the landform squares and the zoom, and one test
 * checks that a second load keeps nothing of the first.
 */
using System;
using System.Drawing;
using System.Linq;
using Xunit;

namespace LandformsClassifier.Tests
{
    /// <summary>
    /// The images that the window asks of Terrain, read off the bitmap.
    /// </summary>
    public class TerrainTests
    {
        private static readonly int Gray = Color.Gray.ToArgb();
        private static readonly int Yellow = Color.Yellow.ToArgb();

        private static double? Cone(int x, int y)
        {
            return 40 - 2 * Math.Sqrt((x - 20) * (x - 20) + (y - 20) * (y - 20));
        }

        private static Canvas LoadCone()
        {
            var canvas = new Canvas(45);
            Assert.True(canvas.Load(41, 41, Cone));
            return canvas;
        }

        [Fact]
        public void LoadAndZImageGiveHigherPointsMoreBlue()
        {
            var canvas = new Canvas(45);
            // z = x rises eastward. The point at x = 30 must be more than 100 steps bluer than the
            // one at x = 10, while green stays at 170.
            Assert.True(canvas.Load(41, 41, (x, y) => x));
            canvas.Terrain.DrawTerrainZ();

            Assert.True(Color.FromArgb(canvas.At(30, 20)).B > Color.FromArgb(canvas.At(10, 20)).B + 100);
            Assert.Equal(170, Color.FromArgb(canvas.At(10, 20)).G);

            // Flat ground is all one colour.
            canvas.Load(41, 41, (x, y) => 3);
            canvas.Terrain.DrawTerrainZ();
            Assert.Equal(Color.FromArgb(0, 170, 0).ToArgb(), canvas.At(30, 20));
        }

        [Fact]
        public void SlopeAndAspectImagesPaintAPlaneInItsBandAndSector()
        {
            // Rises 25 degrees toward the north-east, so it faces south-west.
            double rise = Math.Tan(25 * Math.PI / 180) / Math.Sqrt(2);
            var canvas = new Canvas(45);
            // Along x and along y the rise per step is tan 25° / √2, so along the diagonal it is
            // tan 25° per step. Canvas stretches each step to 41/40 units, leaving the slope just
            // under 25° at the centre.
            canvas.Load(41, 41, (x, y) => (x + y) * rise);

            canvas.Terrain.DrawTerrainSlope();
            // Yellow is the slope band this angle must fall in, and Aqua is the south-west aspect.
            Assert.Equal(Yellow, canvas.At(20, 20));
            canvas.Terrain.DrawTerrainAspect();
            Assert.Equal(Color.Aqua.ToArgb(), canvas.At(20, 20));
        }

        [Fact]
        public void AFlatPlainHasTheFlatAspect()
        {
            var canvas = new Canvas(45);
            // Every neighbour is equal, so the aspect is the flat marker, painted light gray.
            canvas.Load(41, 41, (x, y) => 0);
            canvas.Terrain.DrawTerrainAspect();
            Assert.Equal(Color.LightGray.ToArgb(), canvas.At(20, 20));
        }

        [Fact]
        public void CurvatureImagesTellProfileFromPlan()
        {
            var canvas = new Canvas(45);
            // A trough across x: the profile curves upward, the contour lines are straight.
            canvas.Load(41, 41, (x, y) => 0.5 * (x - 20) * (x - 20));
            // Point (30, 20) lies on the trough's rising flank: blue marks the upward-bending
            // profile here, and gray the lack of plan curvature.
            canvas.Terrain.DrawTerrainProfileCurvature();
            Assert.Equal(Color.Blue.ToArgb(), canvas.At(30, 20));
            canvas.Terrain.DrawTerrainPlanCurvature();
            Assert.Equal(Gray, canvas.At(30, 20));

            // A plane rising east, bent down across: straight profile, curved contour lines.
            canvas.Load(41, 41, (x, y) => 3 * x - 0.5 * (y - 20) * (y - 20));
            // The roles swap at the same point: the plan image is blue and the profile image gray.
            canvas.Terrain.DrawTerrainPlanCurvature();
            Assert.Equal(Color.Blue.ToArgb(), canvas.At(30, 20));
            canvas.Terrain.DrawTerrainProfileCurvature();
            Assert.Equal(Gray, canvas.At(30, 20));
        }

        [Fact]
        public void TerrainFeaturesArePaintedOnlyWhileTheirToggleIsOn()
        {
            var canvas = LoadCone();
            // Turns on all five features. (20, 20) is the apex, and (30, 20) lies 10 steps out on
            // a flank that falls 2 per step.
            for (int i = 0; i < 5; i++)
                canvas.Terrain.SetTerrainFeature(i, true);
            canvas.Terrain.DrawTerrainFeatures();
            Assert.Equal(Color.Red.ToArgb(), canvas.At(20, 20));        // FLAT apex
            Assert.Equal(Yellow, canvas.At(30, 20));                    // UNIFORM_SLOPE flank

            // Indices 0 and 3 match FLAT and UNIFORM_SLOPE in TerrainFeatureE; once they are off,
            // both points fall back to gray.
            canvas.Terrain.SetTerrainFeature(0, false);
            canvas.Terrain.SetTerrainFeature(3, false);
            canvas.Terrain.DrawTerrainFeatures();
            Assert.Equal(Gray, canvas.At(20, 20));
            Assert.Equal(Gray, canvas.At(30, 20));
        }

        [Fact]
        public void LandformsPaintALargeHoleAsWaterAndFlatSquaresGreen()
        {
            var canvas = new Canvas(130);
            // A 50 x 50 block, from 35 to 84 on both axes, holds no points; the rest of the 120 x
            // 120 lattice is level ground at 0.
            canvas.Load(120, 120, (x, y) => x >= 35 && x < 85 && y >= 35 && y < 85 ? (double?)null : 0);
            canvas.Terrain.DrawLandforms();

            // Squares are drawn at their grid indices: column x, row 119 - y.
            Assert.Equal(Color.Blue.ToArgb(), canvas.Image.GetPixel(60, 59).ToArgb());
            // Pixel (10, 10) is column 10, row 10, which is lattice y = 109, well outside the
            // hole.
            Assert.Equal(Color.Green.ToArgb(), canvas.Image.GetPixel(10, 10).ToArgb());
        }

        [Fact]
        public void OverallHOfOneComponentIsThatComponentsImage()
        {
            var canvas = LoadCone();
            Action<double>[] single =
            {
                canvas.Terrain.DrawHimageOfZ, canvas.Terrain.DrawHimageOfSlope, canvas.Terrain.DrawHimageOfAspect,
                canvas.Terrain.DrawHimageOfProfileCurvature, canvas.Terrain.DrawHimageOfPlanCurvature
            };
            var images = new int[5][];
            for (int k = 0; k < 5; k++)
            {
                // Only component k is enabled and every component threshold is 0, so the overall
                // index reduces to component k. The combined image at 0.5 must equal, pixel for
                // pixel, the single-component image at 0.5.
                for (int i = 0; i < 5; i++)
                    canvas.Terrain.SetParameter(i, i == k);
                canvas.Terrain.ComputeOverallH(0, 0, 0, 0, 0);
                canvas.Terrain.DrawHImage(0.5);
                images[k] = canvas.Pixels();
                single[k](0.5);
                Assert.Equal(images[k], canvas.Pixels());
                Assert.Contains(Yellow, images[k]);
                Assert.Contains(Gray, images[k]);
            }
            // Joining each image into one string lets Distinct compare whole images, and all five
            // must differ.
            Assert.Equal(5, images.Select(image => string.Join(",", image)).Distinct().Count());

            // A component under its own threshold counts as 0.
            canvas.Terrain.ComputeOverallH(0, 0, 0, 0, 100);
            canvas.Terrain.DrawHImage(0);
            Assert.DoesNotContain(Yellow, canvas.Pixels());
        }

        [Fact]
        public void ASecondFileIsProcessedAsIfLoadedFirst()
        {
            // A tilted cone, and a bowl whose low point lies off the grid, so that several least
            // H-indices are above 0.
            var files = new Func<int, int, double?>[]
            {
                (x, y) => Cone(x, y) + 0.5 * x,
                (x, y) => 0.01 * Math.Pow((x + 10) * (x + 10) + (y + 5) * (y + 5), 1.5)
            };
            foreach (var file in files)
            {
                var alone = new Canvas(45);
                alone.Load(41, 41, file);
                var second = new Canvas(45);
                // On a plain, a small dome at (10, 10), a small pit at (25, 10) and a block far
                // steeper than both files.
                second.Load(41, 41, (x, y) => Math.Max(0, 1 - 0.01 * ((x - 10) * (x - 10) + (y - 10) * (y - 10)))
                    - Math.Max(0, 1 - 0.01 * ((x - 25) * (x - 25) + (y - 10) * (y - 10))) + (x > 30 && y > 30 ? 200 : 0));
                // The second canvas first loads a terrain with a dome, a pit and a steep block,
                // and then the same file as alone. Landforms and all five H images at three
                // thresholds must match pixel for pixel, so nothing derived from the first load
                // may carry over.
                second.Load(41, 41, file);

                alone.Terrain.DrawLandforms();
                second.Terrain.DrawLandforms();
                Assert.Equal(alone.Pixels(), second.Pixels());
                foreach (double threshold in new[] { 0.2, 0.5, 0.8 })
                    foreach (Func<Terrain, Action<double>> draw in new Func<Terrain, Action<double>>[]
                    {
                        t => t.DrawHimageOfZ, t => t.DrawHimageOfSlope, t => t.DrawHimageOfAspect,
                        t => t.DrawHimageOfProfileCurvature, t => t.DrawHimageOfPlanCurvature
                    })
                    {
                        draw(alone.Terrain)(threshold);
                        draw(second.Terrain)(threshold);
                        Assert.Equal(alone.Pixels(), second.Pixels());
                    }
            }
        }

        [Fact]
        public void ASmallGridLoadsWithAGapBelowAndBesidePoints()
        {
            // 15 x 15 cells with no point in the lower right block: searches of ten cells south
            // from row 5 or east from column 5 would run past the last row or column.
            var canvas = new Canvas(20);
            // Rows run as 14 - y, so the empty cells are rows 5 to 14 of columns 5 to 14; the load
            // must still succeed.
            Assert.True(canvas.Load(15, 15, (x, y) => x >= 5 && y < 10 ? (double?)null : x));
        }

        [Fact]
        public void BackgroundIsBlackOrWhite()
        {
            var canvas = LoadCone();
            canvas.Terrain.setBackground(false);
            // Pixel (44, 0) is the top-right corner, beyond the last lattice point at pixel 41, so
            // it shows only the background.
            canvas.Terrain.DrawTerrainZ();
            Assert.Equal(Color.White.ToArgb(), canvas.Image.GetPixel(44, 0).ToArgb());
            canvas.Terrain.setBackground(true);
            canvas.Terrain.DrawTerrainZ();
            Assert.Equal(Color.Black.ToArgb(), canvas.Image.GetPixel(44, 0).ToArgb());
        }

        [Fact]
        public void ZoomShowsCellsOneAPixelAndPanStopsAtTheEdge()
        {
            var small = LoadCone();
            small.Terrain.DrawTerrainZ();
            // 41 cells fit inside the 45-pixel canvas, so there is nothing to zoom into.
            Assert.False(small.Terrain.availableZoom);

            var canvas = new Canvas(100);
            canvas.Load(250, 250, (x, y) => x + y);
            var terrain = canvas.Terrain;
            terrain.DrawTerrainZ();
            // 250 cells exceed the 100-pixel canvas on both axes, so zoom becomes available.
            Assert.True(terrain.availableZoom);

            // Pixel (10, 10) of a window at (r, c) shows cell (r + 10, c + 10), the point
            // x = c + 10, y = 239 - r, of z = c - r + 249.
            Func<int, int, int> blueAt = (r, c) => (int)Math.Round((c - r + 249) * (255f / 498));
            // Opening a window at (0, 0) makes the zoom active and withdraws availableZoom while
            // the window shows.
            terrain.DrawParticularArea(0, 0);
            Assert.True(terrain.isActiveZoom);
            Assert.False(terrain.availableZoom);
            // A tolerance of 1 allows for rounding in the blue channel.
            Assert.Equal(blueAt(0, 0), canvas.Image.GetPixel(10, 10).B, 1.0);
            // Each step moves the window by its own size, 100 cells: direction 1 goes east, 2
            // south, 3 west and 0 north.
            terrain.ShiftArea(1);
            Assert.Equal(blueAt(0, 100), canvas.Image.GetPixel(10, 10).B, 1.0);
            terrain.ShiftArea(1);
            // From c = 100 a further step east would reach 200, but the window is held at 250 -
            // 100 = 150.
            terrain.ShiftArea(1);
            Assert.Equal(blueAt(0, 150), canvas.Image.GetPixel(10, 10).B, 1.0);
            terrain.ShiftArea(2);
            Assert.Equal(blueAt(100, 150), canvas.Image.GetPixel(10, 10).B, 1.0);
            terrain.ShiftArea(3);
            // West from 150 gives 50 and then 0 after clamping, and north from r = 100 gives 0, so
            // the window is back at its start.
            terrain.ShiftArea(3);
            terrain.ShiftArea(0);
            Assert.Equal(blueAt(0, 0), canvas.Image.GetPixel(10, 10).B, 1.0);
        }
    }
}

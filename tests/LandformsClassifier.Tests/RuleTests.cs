/*
 * Pins down the rules the images depend on. It covers how Reader turns a text file of x y z lines
 * into a grid and its extents, and how Direction sorts angles into compass sectors. It also checks
 * when Area reports an edge, and that a level cell beside a cliff stays FLAT. The Reader tests
 * write temporary files through Canvas.Write.
 */
using System;
using System.Drawing;
using System.Globalization;
using Xunit;

namespace LandformsClassifier.Tests
{
    /// <summary>
    /// The rules that the images rest on: reading, directions, squares and classes.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void ReaderSkipsHeadersSplitsOnSpaceRunsAndChainsPointsOfOneCell()
        {
            var reader = new Reader();
            // The lines "2" and "header line" hold no point and are skipped. The points span 0 to
            // 4 on x and y, so a range of 4 gives four columns and four rows. x = 4 lands in
            // column 3 and y = 4 in row 0, so corner (4, 4) is grid[0, 3]. Its second point, of z
            // 9, is chained behind the first with counter 2, and rangeZ is 9 - 1 = 8.
            Point[,] grid = reader.LoadPoints(Canvas.Write("2\nheader line\n0 0 1\n4   0    2\n4 4 3\n4 4 9\n  0 4 5  \n"));

            // A range of 4 gives 4 x 4 cells; rows run from the top (y = 4) down.
            Assert.Equal(4, grid.GetLength(0));
            Assert.Equal(4, grid.GetLength(1));
            Assert.Equal(2, grid[3, 3].z);
            Assert.Equal(5, grid[0, 0].z);
            Assert.Equal(3, grid[0, 3].z);
            Assert.Equal(2, grid[0, 3].counter);
            Assert.Equal(9, grid[0, 3].next.z);
            Assert.Null(grid[0, 3].next.next);
            Assert.Equal(new float[] { 0, 4, 0, 4, 1, 9, 4, 4, 8 },
                new[] { reader.minX, reader.maxX, reader.minY, reader.maxY, reader.minZ, reader.maxZ, reader.rangeX, reader.rangeY, reader.rangeZ });
        }

        [Fact]
        public void ReaderTakesTheFirstDataLineAsAPoint()
        {
            // With no header, the first line is data: point (0, 0) lands in the bottom row, row 3,
            // at column 0.
            Point[,] grid = new Reader().LoadPoints(Canvas.Write("0 0 1\n4 0 2\n4 4 3\n"));
            Assert.Equal(1, grid[3, 0].z);
        }

        [Fact]
        public void ReaderPutsTheEndsOfAFractionalRangeOrOneBelowOneInTheGrid()
        {
            // x spans 4.6, 4 cells; y spans 0.5, one cell.
            string path = Canvas.Write("0 0 1\n4.6 0.5 2\n");
            // A span of 4.6 yields 4 columns, and 0.5 still yields one row, with x = 4.6 kept in
            // column 3. Terrain must then accept the same file.
            Point[,] grid = new Reader().LoadPoints(path);
            Assert.Equal(1, grid.GetLength(0));
            Assert.Equal(4, grid.GetLength(1));
            Assert.Equal(1, grid[0, 0].z);
            Assert.Equal(2, grid[0, 3].z);
            Assert.True(new Canvas(20).Terrain.LoadFile(path));
        }

        [Fact]
        public void ReaderReadsDecimalPointsUnderALocaleWithADecimalComma()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            // de-DE writes decimals with a comma, so this checks that "1.5" is still read with the
            // dot. The finally block restores the culture for the other tests.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Point[,] grid = new Reader().LoadPoints(Canvas.Write("0 0 1.5\n4.5 4 2.25\n"));
                Assert.Equal(4, grid.GetLength(1));
                Assert.Equal(1.5f, grid[3, 0].z);
                Assert.Equal(2.25f, grid[0, 3].z);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ReaderRejectsAFieldThatIsNotANumberAndAFileWithNoPoint()
        {
            // A field that is not a number fails the whole read, both with and without a header
            // line before it, and an empty file gives no grid.
            Assert.Null(new Reader().LoadPoints(Canvas.Write("0 0 1\n4 x 2\n4 4 3\n")));
            Assert.Null(new Reader().LoadPoints(Canvas.Write("2\n0 x 1\n4 4 3\n")));
            Assert.Null(new Reader().LoadPoints(Canvas.Write("")));

            var canvas = new Canvas(20);
            // A failed load draws nothing, so the middle of the image stays white.
            Assert.False(canvas.Terrain.LoadFile(Canvas.Write("")));
            Assert.Equal(Color.White.ToArgb(), canvas.Image.GetPixel(10, 10).ToArgb());
        }

        [Fact]
        public void DirectionMapsDegreesToSectors()
        {
            Dir[] eight = { Dir.N, Dir.NE, Dir.E, Dir.SE, Dir.S, Dir.SW, Dir.W, Dir.NW, Dir.N };
            // Every multiple of 45 from 0 to 360 lands in its own sector, with 360 wrapping to N.
            // GetDirection2 does the same with four sectors of 90.
            for (int k = 0; k < eight.Length; k++)
                Assert.Equal(eight[k], Direction.GetDirection(k * 45));
            Dir[] four = { Dir.N, Dir.E, Dir.S, Dir.W, Dir.N };
            for (int k = 0; k < four.Length; k++)
                Assert.Equal(four[k], Direction.GetDirection2(k * 90));
        }

        [Fact]
        public void DirectionBoundariesFallInTheLowerSectorAndMinusOneIsFlat()
        {
            // A value on a boundary, such as 22.5 or 337.5, belongs to the lower sector, and a
            // value just above it to the next one. For four sectors, 315.1 already wraps back to
            // N.
            Assert.Equal(Dir.N, Direction.GetDirection(22.5f));
            Assert.Equal(Dir.NE, Direction.GetDirection(22.6f));
            Assert.Equal(Dir.NE, Direction.GetDirection(67.5f));
            Assert.Equal(Dir.W, Direction.GetDirection(292.5f));
            Assert.Equal(Dir.NW, Direction.GetDirection(337.5f));
            Assert.Equal(Dir.N, Direction.GetDirection(337.6f));
            Assert.Equal(Dir.N, Direction.GetDirection2(45));
            Assert.Equal(Dir.E, Direction.GetDirection2(135));
            Assert.Equal(Dir.S, Direction.GetDirection2(225));
            Assert.Equal(Dir.W, Direction.GetDirection2(315));
            Assert.Equal(Dir.N, Direction.GetDirection2(315.1f));

            foreach (Func<float, Dir> direction in new Func<float, Dir>[] { Direction.GetDirection, Direction.GetDirection2 })
            {
                // Only -1 means FLAT; other values outside 0 to 360, such as -0.5 and 360.5, give
                // UNKNOWN.
                Assert.Equal(Dir.FLAT, direction(-1));
                Assert.Equal(Dir.UNKNOWN, direction(-0.5f));
                Assert.Equal(Dir.UNKNOWN, direction(360.5f));
            }
        }

        [Fact]
        public void AreaTakesRatiosAndNeedsTwoEdgeOrOppositeAspectPoints()
        {
            var area = new Area(2, 7, 0, 1, 5, 5, 10, 50, 5, 3, 1, 1, 1);
            Assert.Equal(5, area.avgZ);
            Assert.Equal(0.5f, area.ratioFlat);
            Assert.Equal(0.3f, area.ratioSlope);
            Assert.Equal(0.1f, area.ratioOtherPoints);
            Assert.False(area.containsEdge);
            // Two arguments, 1 and 1, leave containsEdge false. It turns true when either one
            // alone reaches 2, as this line and the next show.
            Assert.True(new Area(2, 7, 0, 1, 5, 5, 10, 50, 5, 2, 2, 0, 1).containsEdge);
            Assert.True(new Area(2, 7, 0, 1, 5, 5, 10, 50, 5, 2, 0, 2, 1).containsEdge);
        }

        [Fact]
        public void ASlopeUnderThreeIsFlatWhateverItsHIndices()
        {
            // A cliff between x = 19 and x = 20: the level cells at x = 18 and 21 have steep
            // neighbours, so the highest Hs, and stay FLAT.
            var canvas = new Canvas(45);
            canvas.Load(41, 21, (x, y) => x < 20 ? 0 : 10);
            // Index 0 switches on FLAT alone, so red marks exactly the FLAT cells. x = 19 sits on
            // the lower side of the jump itself.
            canvas.Terrain.SetTerrainFeature(0, true);
            canvas.Terrain.DrawTerrainFeatures();

            Assert.Equal(Color.Red.ToArgb(), canvas.At(18, 10));
            Assert.Equal(Color.Red.ToArgb(), canvas.At(21, 10));
            Assert.NotEqual(Color.Red.ToArgb(), canvas.At(19, 10));
        }
    }
}

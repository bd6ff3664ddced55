/*
 * Turns a loaded grid of terrain points into per-point measures, point categories and block-level
 * landforms, and paints them onto a PictureBox through a shared Graphics. LoadFile runs the steps
 * in a fixed order: slope, aspect and curvature per point, then five neighbourhood indices scaled
 * by their ranges, then a category per point, then 5 by 5 blocks of the grid, then block searches
 * for water, edge-bounded hills and valleys, and local peaks and pits. The public draw methods
 * read these results, set the scale from the Reader's ranges and copy each painted colour into
 * imageBuff, which the zoom methods redraw cell by cell. DrawHImage reads homogeneity, which only
 * ComputeOverallH writes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace LandformsClassifier
{
    /// <summary>
    /// Holds one terrain at a time: every LoadFile replaces grid, imageBuff and areas and resets
    /// the extremes and peak lists, while the background, zoom position and parameter switches
    /// carry over from file to file.
    /// </summary>
    class Terrain
    {
        // PIPELINE (local terrain features, Hindices, overall Hindex, classification, mapping)
        // GENERAL (load file, draw terrain features, redraw new image, draw all images, change resolution, etc)
        // HELPERS 

        private const int MAX_DIST = 10;
        /// <summary>
        /// Multiplying radians by this gives degrees, e.g. atan(1) = 0.785 rad becomes 45.
        /// </summary>
        private const double TO_DEGREES = 180 / Math.PI;
        /// <summary>
        /// Side of a block in grid cells for CreateSquareAreas; FindLocalHighestAndLowestAreas also
        /// reuses it as the minimum point count a block needs.
        /// </summary>
        private const int SQUARE_SIZE = 5;

        /// <summary>
        /// Diameter in pixels of each drawn point; LoadFile sets 1 when the data range is wider or
        /// taller than the canvas and 2 otherwise.
        /// </summary>
        private int POINT_SIZE = 1;
        /// <summary>
        /// Set true by DrawParticularArea once a zoomed view is on screen.
        /// </summary>
        public bool isActiveZoom;
        /// <summary>
        /// True after a point view whose data range exceeds the canvas; DrawLandforms and
        /// DrawParticularArea set it false.
        /// </summary>
        public bool availableZoom;

        /// <summary>
        /// Switches for the five components summed by ComputeOverallH, in the order Hz, Hs, Ha,
        /// Hpr, Hpl; all start false, so until SetParameter turns one on the overall index is 0.
        /// </summary>
        private bool[] pars = new bool[5];
        /// <summary>
        /// Switches read by DrawTerrainFeatures, in the order flat, opposite aspect, edges, uniform
        /// slope, curved slope; a category whose switch is false is painted gray, and all start
        /// false.
        /// </summary>
        private bool[] terFeatures = new bool[5];

        /// <summary>
        /// Top buffer row of the current zoomed view, kept so ShiftArea can move on from it.
        /// </summary>
        private int row;
        /// <summary>
        /// Left buffer column of the current zoomed view.
        /// </summary>
        private int column;

        /// <summary>
        /// Drawing surface behind canvas; every draw paints here and then invalidates canvas so the
        /// control repaints.
        /// </summary>
        private Graphics g;
        private Color bgColor;
        private PictureBox canvas;
        /// <summary>
        /// One colour per grid cell, indexed like grid, filled by the point views and read by
        /// DrawParticularArea. LoadFile reallocates it, and a cell keeps its last colour until a
        /// later view writes it again, so a view covering fewer cells leaves older colours in the
        /// outer ring.
        /// </summary>
        private Color[,] imageBuff;

        /// <summary>
        /// Parses the file into grid and holds the ranges and minimums used for scaling and point
        /// size.
        /// </summary>
        Reader rd = new Reader();
        /// <summary>
        /// Point cells indexed [row, column]; a null cell has no point. The outer row and column
        /// get no local features, and the outer two rows and columns get no indices or category.
        /// </summary>
        Point[,] grid;
        /// <summary>
        /// Blocks of the grid built by CreateSquareAreas, indexed [block row, block column]; each
        /// block keeps its grid offset, block index, size and counts.
        /// </summary>
        Area[,] areas;

        /// <summary>
        /// Pixels per data unit on each axis, set by InitializeCanvas at the start of each full
        /// draw.
        /// </summary>
        private float ratioX;
        private float ratioY;

        /// <summary>
        /// Largest raw index values seen by ComputeHindices; starting at 0 works because each index
        /// is a vector length and never negative.
        /// </summary>
        private float maxHz;
        private float maxHs;
        private float maxHa;
        private float maxHpr;
        private float maxHpl;

        /// <summary>
        /// Smallest raw index values; they start at 9999 so any lower index replaces them, and
        /// LoadFile sets them back to 9999 for each file.
        /// </summary>
        private float minHz = 9999;
        private float minHs = 9999;
        private float minHa = 9999;
        private float minHpr = 9999;
        private float minHpl = 9999;

        /// <summary>
        /// Range max − min of each index, the divisor ProcessGrid applies to every scaled index.
        /// </summary>
        private float omegaHz;
        private float omegaHs;
        private float omegaHa;
        private float omegaHpr;
        private float omegaHpl;

        /// <summary>
        /// Blocks lower than all eight neighbours, filled by FindLocalHighestAndLowestAreas and
        /// painted white by DrawLandforms.
        /// </summary>
        List<Area> lowestAreas = new List<Area>();
        /// <summary>
        /// Blocks higher than all eight neighbours, painted aqua by DrawLandforms.
        /// </summary>
        List<Area> highestAreas = new List<Area>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="g"></param>
        public Terrain(Graphics g, PictureBox canvas)
        {
            // Both references are kept for every later draw; each draw paints through g and then
            // invalidates canvas.
            this.g = g;
            this.canvas = canvas;

            // Black is the background the draw methods clear with until setBackground changes it,
            // while the first clear below uses white.
            bgColor = Color.Black;

            g.Clear(Color.White);
            canvas.Invalidate();
        }

        /// <summary>
        /// Load the file with points, processed the grid thereafter
        /// </summary>
        /// <param name="filename"></param>
        /// <returns>false when Reader rejected the file</returns>
        public bool LoadFile(string filename)
        {
            // The canvas is cleared before reading, so a rejected file leaves a blank white canvas
            // instead of the previous picture.
            g.Clear(Color.White);
            canvas.Invalidate();

            // grid takes the result even when it is null, so after a rejected file grid is null
            // and no draw method may run until a file loads.
            grid = rd.LoadPoints(filename);
            if (grid == null) return false;
            // Example: rangeX 800 on a 600-pixel-wide canvas gives point size 1; data that fits
            // both sides gives 2.
            if (rd.rangeX > canvas.Width || rd.rangeY > canvas.Height)
                POINT_SIZE = 1;
            else POINT_SIZE = 2;
            // Sized to the whole grid, outer cells included, so imageBuff[i, j] lines up with
            // grid[i, j].
            imageBuff = new Color[grid.GetLength(0), grid.GetLength(1)];
            // Each file starts from the state of a new Terrain: no extremes, no peaks or pits.
            maxHz = maxHs = maxHa = maxHpr = maxHpl = 0;
            minHz = minHs = minHa = minHpr = minHpl = 9999;
            lowestAreas.Clear();
            highestAreas.Clear();
            // The order below is required: ClassifyPoints reads slope, Hs and Ha from ProcessGrid,
            // CreateSquareAreas counts the categories ClassifyPoints sets, and the block searches
            // read the counts CreateSquareAreas stores.
            ProcessGrid();                                                              // Process grid
            ClassifyPoints();                                                           // Classify points
            CreateSquareAreas();                                                        // Split bounding box in SQUARE_SIZE x SQUARE_SIZE chunks and compute useful info for each
            AnalyzeSquareAreas();                                                       // Analyze squares to compute landform features
            return true;
        }

        /// <summary>
        /// Process grid by compunting local terrain features
        /// </summary>
        private void ProcessGrid()
        {
            int i, j;                                               // Indices for iterating through grid
            // n and m are the last indices, so the first loop covers rows and columns 1 to n − 1
            // and leaves the outer ring without local features, since every window needs a cell on
            // each side.
            int n = grid.GetLength(0) - 1;                          // End of loops
            int m = grid.GetLength(1) - 1;

            // Compute all local terrain features: slope, aspect, profile curvature, plan curvature
            for (i = 1; i < n; i++)
            {
                for (j = 1; j < m; j++)
                {
                    // Null cells get no features; GetWindow fills such gaps for their neighbours
                    // from cells further out.
                    if (grid[i, j] != null)
                    {
                        ComputeParameters(i, j);
                    }
                }
            }

            // Find min and max of all Hz, Hs, Ha, Hpr, Hpl
            // Compute Hz, Has, Ha, Hpr, Hpl
            n = grid.GetLength(0) - 2;
            // The index pass stays one more cell inward on each side because its windows use
            // neighbours' slope, aspect and curvature, which exist only from row and column 1
            // inward.
            m = grid.GetLength(1) - 2;
            for (i = 2; i < n; i++)
            {
                for (j = 2; j < m; j++)
                {
                    if (grid[i, j] != null)
                    {
                        Point[] window = GetWindow(i, j, false);        // Get corresponding window without required distance constant
                        // ComputeHindices writes the raw indices onto the centre point and widens
                        // the min and max fields, so this loop must finish before the ranges below
                        // are taken.
                        ComputeHindices(window);                        // Compute Hindices
                    }
                }
            }

            // Compute differences between max and min from all Hs
            omegaHz = maxHz - minHz;
            // Example: raw Hs values spanning 0 to 40 give omegaHs = 40.
            omegaHs = maxHs - minHs;
            omegaHa = maxHa - minHa;
            omegaHpr = maxHpr - minHpr;
            omegaHpl = maxHpl - minHpl;

            // Divide result with computed differences
            for (i = 2; i < n; i++)
            {
                for (j = 2; j < m; j++)
                {
                    if (grid[i, j] != null)
                    {
                        // Each index is divided by its range without subtracting the minimum, so
                        // with minimum 0 and maximum 40 a raw 20 becomes 0.5, while with minimum
                        // 10 and maximum 40 a raw 40 becomes 40 / 30 ≈ 1.33. ClassifyPoints and
                        // every threshold compare against these scaled values.
                        grid[i, j].Hz /= omegaHz;
                        grid[i, j].Hs /= omegaHs;
                        grid[i, j].Ha /= omegaHa;
                        grid[i, j].Hpr /= omegaHpr;
                        grid[i, j].Hpl /= omegaHpl;
                    }
                }
            }
        }

        /// <summary>
        /// Computing Hz, Hs, Ha, Hpr, Hpl through FD
        /// </summary>
        /// <param name="window"></param>
        private void ComputeHindices(Point[] window)
        {
            // invSqrt2 is each component of a diagonal unit vector, so every neighbour contributes
            // along a direction of length 1.
            float invSqrt2 = (float)(1 / Math.Sqrt(2));             // E1 = 1 / √2, E2 = 0 (2D)
            // E1 is the column component (west −1, east +1) and E2 the row component (north −1,
            // south +1), following the window layout 0 1 2 / 3 4 5 / 6 7 8.
            float E1 = 0;
            float E2 = 0;
            float Hz_x = 0;
            float Hz_y = 0;
            float Hs_x = 0;
            float Hs_y = 0;
            float Ha_x = 0;
            float Ha_y = 0;
            float Hpr_x = 0;
            float Hpr_y = 0;
            float Hpl_x = 0;
            float Hpl_y = 0;
            float dif;                                              // Temp var

            for (int i = 0; i < window.Length; i++)                 // Go through window, calculate difference of current point from central point
            {
                // Slot 4 is the centre, and a neighbour search that finds nothing returns the
                // centre point itself, so this test skips both and only real neighbours add a
                // vector.
                if (window[i] != window[4])
                {
                    // Slots map to unit vectors: 0 NW (−0.707, −0.707), 1 N (0, −1), 2 NE, 3 W
                    // (−1, 0), 5 E (1, 0), 6 SW, 7 S (0, 1), 8 SE; slot 4 needs no case because
                    // the test above never lets the centre through.
                    switch (i)
                    {
                        case 0:
                            E1 = -invSqrt2;
                            E2 = -invSqrt2;
                            break;
                        case 1:
                            E1 = 0;
                            E2 = -1;
                            break;
                        case 2:
                            E1 = invSqrt2;
                            E2 = -invSqrt2;
                            break;
                        case 3:
                            E1 = -1;
                            E2 = 0;
                            break;

                        case 5:
                            E1 = 1;
                            E2 = 0;
                            break;
                        case 6:
                            E1 = -invSqrt2;
                            E2 = invSqrt2;
                            break;
                        case 7:
                            E1 = 0;
                            E2 = 1;
                            break;
                        case 8:
                            E1 = invSqrt2;
                            E2 = invSqrt2;
                            break;
                    }

                    // Height and slope use signed differences, so a higher neighbour pulls the
                    // vector toward itself. Example: centre z 100, east 110, west 90, the rest
                    // 100: Hz_x = 10·1 + (−10)·(−1) = 20, Hz_y = 0, so Hz = 20.
                    dif = window[i].z - window[4].z;
                    Hz_x += dif * E1;
                    Hz_y += dif * E2;

                    dif = window[i].slope - window[4].slope;
                    Hs_x += dif * E1;
                    Hs_y += dif * E2;

                    // Aspect differences go the short way round the circle: 350 against 10 gives
                    // 340, which becomes 20. The flat marker −1 takes part as an ordinary angle.
                    dif = Math.Abs(window[i].aspectDeg - window[4].aspectDeg);
                    if (dif > 180)
                        dif = 360 - dif;
                    Ha_x += dif * E1;
                    Ha_y += dif * E2;

                    // Curvature and aspect use absolute differences, so when all eight neighbours
                    // differ by the same amount their vectors cancel: E1 and E2 each sum to 0 over
                    // the eight directions, and the index is 0.
                    dif = Math.Abs(window[i].profileCurvature - window[4].profileCurvature);
                    Hpr_x += dif * E1;
                    Hpr_y += dif * E2;

                    dif = Math.Abs(window[i].planCurvature - window[4].planCurvature);
                    Hpl_x += dif * E1;
                    Hpl_y += dif * E2;
                }
            }
            // Each index is the length of its summed vector, so it is never negative.
            float Hz = (float)Math.Sqrt(Hz_x * Hz_x + Hz_y * Hz_y);
            float Hs = (float)Math.Sqrt(Hs_x * Hs_x + Hs_y * Hs_y);
            float Ha = (float)Math.Sqrt(Ha_x * Ha_x + Ha_y * Ha_y);
            float Hpr = (float)Math.Sqrt(Hpr_x * Hpr_x + Hpr_y * Hpr_y);
            float Hpl = (float)Math.Sqrt(Hpl_x * Hpl_x + Hpl_y * Hpl_y);

            // window[4] holds grid[i, j], so ProcessGrid reads these values back from grid when it
            // scales them.
            window[4].Hz = Hz;
            window[4].Hs = Hs;
            window[4].Ha = Ha;
            window[4].Hpr = Hpr;
            window[4].Hpl = Hpl;

            // Extremes are only ever widened here, which is why LoadFile resets them for each
            // file.
            if (Hz < minHz)
                minHz = Hz;
            if (Hz > maxHz)
                maxHz = Hz;

            if (Hs < minHs)
                minHs = Hs;
            if (Hs > maxHs)
                maxHs = Hs;

            if (Ha < minHa)
                minHa = Ha;
            if (Ha > maxHa)
                maxHa = Ha;

            if (Hpr < minHpr)
                minHpr = Hpr;
            if (Hpr > maxHpr)
                maxHpr = Hpr;

            if (Hpl < minHpl)
                minHpl = Hpl;
            if (Hpl > maxHpl)
                maxHpl = Hpl;
        }

        /// <summary>
        /// Computing overall Hindices, using threshold for categorizing small hindex values
        /// </summary>
        /// <param name="Tz"></param>
        /// <param name="Ts"></param>
        /// <param name="Ta"></param>
        /// <param name="Tpr"></param>
        /// <param name="Tpl"></param>
        public void ComputeOverallH(double Tz, double Ts, double Ta, double Tpr, double Tpl)
        {
            float hindex;
            float tempZ;
            float tempS;
            float tempA;
            float tempPr;
            float tempPl;

            // Visits the same cells as the index pass, rows and columns 2 to length − 3, and
            // relies on LoadFile having scaled the indices already; the thresholds compare against
            // those scaled values.
            int n = grid.GetLength(0) - 2;
            int m = grid.GetLength(1) - 2;
            for (int i = 2; i < n; i++)
            {
                for (int j = 2; j < m; j++)
                {
                    if (grid[i, j] != null)
                    {
                        tempZ = grid[i, j].Hz;
                        // A component below its threshold counts as 0, while one at or above it
                        // keeps its full value.
                        if (tempZ < Tz) tempZ = 0;

                        tempS = grid[i, j].Hs;
                        if (tempS < Ts) tempS = 0;

                        tempA = grid[i, j].Ha;
                        if (tempA < Ta) tempA = 0;

                        tempPr = grid[i, j].Hpr;
                        if (tempPr < Tpr) tempPr = 0;

                        tempPl = grid[i, j].Hpl;
                        if (tempPl < Tpl) tempPl = 0;

                        // Example: Hz 0.3, Hs 0.4, Tz = Ts = 0.1, with only pars[0] and pars[1]
                        // on: sqrt(0.09 + 0.16) = 0.5. With no switch on, the result is 0.
                        hindex = 0;
                        if (pars[0]) hindex += tempZ * tempZ;
                        if (pars[1]) hindex += tempS * tempS;
                        if (pars[2]) hindex += tempA * tempA;
                        if (pars[3]) hindex += tempPr * tempPr;
                        if (pars[4]) hindex += tempPl * tempPl;
                        grid[i, j].homogeneity = (float)Math.Sqrt(hindex);
                    }
                }
            }
        }

        /// <summary>
        /// Computing slope, aspect and curvatures
        /// </summary>
        /// <param name="i"></param>
        /// <param name="j"></param>
        private void ComputeParameters(int i, int j)
        {
            Point[] window = GetWindow(i, j, true);     // 'true' for taking into consideration distance constant
            // Slope and aspect each compute the same gradients from the window's z; curvature also
            // reads only z, so all three read one shared window and write separate fields of the
            // centre point.
            ComputeSlope(window);
            ComputeAspect(window);
            ComputeCurvature(window);
        }

        /// <summary>
        /// Get window 3x3 with constant distance max 10 for approximating points in window
        /// </summary>
        /// <param name="i"></param>
        /// <param name="j"></param>
        /// <param name="localFeatures"></param>
        /// <returns></returns>
        private Point[] GetWindow(int i, int j, bool localFeatures)
        {
            // Slots follow the 3x3 layout row by row: 0 1 2 on the north row, 3 4 5 in the middle,
            // 6 7 8 on the south row.
            Point[] window = new Point[9];                              // Window of 9 neighbors (3x3)
            window[4] = grid[i, j];                                     // Save central point
            // Each search length, north, south, west and east, is cut near its border so the search
            // never reaches an index outside the allowed ring; on a small grid both limits of a
            // direction are cut.
            int distNorth = MAX_DIST;                                   // Set first constant distance in all 8 directions to 10
            int distSouth = MAX_DIST;
            int distWest = MAX_DIST;
            int distEast = MAX_DIST;

            if (localFeatures)                                          // 'true' - local terrain features, 'false' - Hindices
            {
                // Example: with i = 4 and localFeatures true, distNorth = 3, so the northward search
                // can reach at most row 1.
                if (i <= distNorth)
                    distNorth = i - 1;
                // Traced in full for i = 4: NearestNeighbourN(3, j, 3) checks row 2, then rows 1
                // and 0, so local features may use row 0, which only needs z. Southward, distSouth
                // = length − 2 − i lets the search reach the last row.
                if (i >= grid.GetLength(0) - 1 - MAX_DIST)
                    distSouth = grid.GetLength(0) - 2 - i;
                if (j <= MAX_DIST)
                    distWest = j - 1;
                if (j >= grid.GetLength(1) - 1 - MAX_DIST)
                    distEast = grid.GetLength(1) - 2 - j;
            }
            else
            {
                // For the indices each limit is one smaller: i = 4 gives distNorth = 2 and the
                // search stops at row 1, because these neighbours must carry slope, aspect and
                // curvature, which row 0 and the last row lack.
                if (i <= distNorth + 1)
                    distNorth = i - 2;
                if (i >= grid.GetLength(0) - 2 - MAX_DIST)
                    distSouth = grid.GetLength(0) - 3 - i;
                if (j <= MAX_DIST + 1)
                    distWest = j - 2;
                if (j >= grid.GetLength(1) - 2 - MAX_DIST)
                    distEast = grid.GetLength(1) - 3 - j;
            }


            // Each slot takes the adjacent cell when it holds a point, else the nearest point
            // found outward in that direction. A diagonal search uses the smaller of its two
            // limits, so it stops as soon as either axis would pass its border.
            if (grid[i - 1, j - 1] == null)
                window[0] = NearestNeighbourNW(i - 1, j - 1, Math.Min(distNorth, distWest));
            else window[0] = grid[i - 1, j - 1];

            if (grid[i - 1, j] == null)
                window[1] = NearestNeighbourN(i - 1, j, distNorth);
            else window[1] = grid[i - 1, j];

            if (grid[i - 1, j + 1] == null)
                window[2] = NearestNeighbourNE(i - 1, j + 1, Math.Min(distNorth, distEast));
            else window[2] = grid[i - 1, j + 1];

            if (grid[i, j + 1] == null)
                window[5] = NearestNeighbourE(i, j + 1, distEast);
            else window[5] = grid[i, j + 1];

            if (grid[i + 1, j + 1] == null)
                window[8] = NearestNeighbourSE(i + 1, j + 1, Math.Min(distSouth, distEast));
            else window[8] = grid[i + 1, j + 1];

            if (grid[i + 1, j] == null)
                window[7] = NearestNeighbourS(i + 1, j, distSouth);
            else window[7] = grid[i + 1, j];

            if (grid[i + 1, j - 1] == null)
                window[6] = NearestNeighbourSW(i + 1, j - 1, Math.Min(distSouth, distWest));
            else window[6] = grid[i + 1, j - 1];

            if (grid[i, j - 1] == null)
                window[3] = NearestNeighbourW(i, j - 1, distWest);
            else window[3] = grid[i, j - 1];

            // A slot whose search failed holds the centre point, never null, so the gradient and
            // index code can read every slot.
            return window;
        }

        /// <summary>
        /// Compute slope with vertical gradient
        /// </summary>
        /// <param name="window"></param>
        private void ComputeSlope(Point[] window)
        {
            // Compute horizontal gradient
            double Gh = ((window[2].z + 2 * window[5].z + window[8].z) - (window[0].z + 2 * window[3].z + window[6].z)) / 8;

            // Compute vertical gradient
            double Gv = ((window[6].z + 2 * window[7].z + window[8].z) - (window[0].z + 2 * window[1].z + window[2].z)) / 8;

            // Gradients weight the side neighbours twice and divide by 8, taking the grid spacing
            // as 1. Example: west column z 0, east column z 8, rows equal: Gh = (8 + 16 + 8) / 8 =
            // 4, Gv = 0, slope = atan(4) ≈ 76°. A level window gives 0°.
            window[4].slope = (float)(Math.Atan(Math.Sqrt(Gv * Gv + Gh * Gh)) * TO_DEGREES);
        }

        /// <summary>
        /// Compute aspect with vertical and horizontal gradient
        /// </summary>
        /// <param name="window"></param>
        private void ComputeAspect(Point[] window)
        {
            // Compute horizontal gradient
            double Gh = ((window[2].z + 2 * window[5].z + window[8].z) - (window[0].z + 2 * window[3].z + window[6].z)) / 8;

            // Compute vertical gradient, compute aspect in degrees, map values from [-180, 180] to [0, 360]
            double Gv = ((window[6].z + 2 * window[7].z + window[8].z) - (window[0].z + 2 * window[1].z + window[2].z)) / 8;
            // Atan2 of Gv against −Gh lies in (−180, 180]; ground rising to the east, Gh = 1 and
            // Gv = 0, gives atan2(0, −1) = 180, which the mapping below turns into 270.
            float aspectD = (float)(Math.Atan2(Gv, -Gh) * TO_DEGREES);
            // Example: 0 gives 90, -90 gives 180, 180 gives 270, and 91 gives 359. The result
            // falls in the range [0, 360), or is the flat marker -1 where both gradients are 0.
            if (Gv == 0 && Gh == 0)
                window[4].aspectDeg = -1;
            else if (aspectD > 90)
                window[4].aspectDeg = 450 - aspectD;
            else window[4].aspectDeg = 90 - aspectD;

            // Map direction of aspect to appropriate category
            window[4].aspectDir = Direction.GetDirection(window[4].aspectDeg);
        }
        /// <summary>
        /// Estimates profile and plan curvature from second differences of z: cy and dy come from
        /// the west and east slots, cx and dx from the north and south slots, and cxy from the four
        /// corners. Both results are scaled by 200; they differ in which second difference each
        /// first difference weights and in sign.
        /// </summary>
        private void ComputeCurvature(Point[] window)
        {
            float cy = (window[3].z + window[5].z) / 2 - window[4].z;
            float cx = (window[1].z + window[7].z) / 2 - window[4].z;
            float cxy = (-window[0].z + window[2].z + window[6].z - window[8].z) / 4;
            float dy = (-window[3].z + window[5].z) / 2;
            // Example: west 0, centre 1, east 4, north and south 1, corners equal: cy = 2 − 1 = 1,
            // dy = 2, cx = 0, dx = 0, cxy = 0, so profile = 200·(1·4)/4 = 200 and plan = 0.
            float dx = (window[1].z - window[7].z) / 2;

            if (dx == 0 && dy == 0)                     // Avoid NaN results for flat cells
            {
                window[4].profileCurvature = 0;
                window[4].planCurvature = 0;
            }
            else
            {
                window[4].profileCurvature = 200 * (cy * dy * dy + cx * dx * dx + cxy * dx * dy) / (dx * dx + dy * dy);
                window[4].planCurvature = -200 * (cy * dx * dx + cx * dy * dy - cxy * dx * dy) / (dx * dx + dy * dy);
            }
        }


        /// <summary>
        /// Find first non-null point in NW direction
        /// 
        /// i - 2
        /// j - 2   i - 2  i - 2
        ///   j - 1 i - 1  i - 2
        ///   j - 2 j - 1  j
        /// </summary>
        /// <param name="i"></param>
        /// <param name="j"></param>
        /// <param name="dist"></param>
        /// <returns></returns>
        private Point NearestNeighbourNW(int i, int j, int dist)
        {
            // i, j is the empty diagonal cell; the search starts one more step out and at each
            // step checks the diagonal cell, then its two neighbours on the centre's side.
            // Example: dist 2 from (5, 5) checks (4, 4), (5, 4), (4, 5), then (3, 3), (4, 3), (3,
            // 4).
            int x = i - 1;
            int y = j - 1;
            for (int k = 0; k < dist; k++)
            {
                if (grid[x, y] != null)
                    return grid[x, y];
                if (grid[x + 1, y] != null)
                    return grid[x + 1, y];
                if (grid[x, y + 1] != null)
                    return grid[x, y + 1];
                x--;
                y--;
            }
            // With dist 0 or nothing found, i + 1, j + 1 is the window centre, so the slot falls
            // back to the centre point.
            return grid[i + 1, j + 1];
        }

        /// <summary>
        /// Find first non-null point in N direction
        /// </summary>
        /// <param name="i"></param>
        /// <param name="j"></param>
        /// <param name="dist"></param>
        /// <returns></returns>
        private Point NearestNeighbourN(int i, int j, int dist)
        {
            // dist 0 skips the search. Otherwise the next cell straight out is checked first, then
            // for dist − 1 further rows the middle, west and east cells in that order, reaching
            // dist + 1 rows beyond the centre. Example: dist 3 from (3, j) checks (2, j), then row
            // 1, then row 0.
            if (dist != 0)
            {
                if (grid[i - 1, j] != null)
                    return grid[i - 1, j];
                int col1 = j - 1;
                int col2 = j;
                int col3 = j + 1;
                int row = i - 2;
                for (int k = 1; k < dist; k++)
                {
                    if (grid[row, col2] != null)
                        return grid[row, col2];
                    if (grid[row, col1] != null)
                        return grid[row, col1];
                    if (grid[row, col3] != null)
                        return grid[row, col3];
                    row--;
                }
            }
            // i + 1, j is the window centre, so a failed search returns the centre point.
            return grid[i + 1, j];
        }

        /// <summary>
        /// Find first non-null point in NE direction
        /// </summary>
        /// <param name="i"></param>
        /// <param name="j"></param>
        /// <param name="dist"></param>
        /// <returns></returns>
        private Point NearestNeighbourNE(int i, int j, int dist)
        {
            // Mirror of the north-west search: each step checks the diagonal cell, then the cell
            // beside it toward the centre column, then the cell below it toward the centre row.
            int x = i - 1;
            int y = j + 1;
            for (int k = 0; k < dist; k++)
            {
                if (grid[x, y] != null)
                    return grid[x, y];
                if (grid[x, y - 1] != null)
                    return grid[x, y - 1];
                if (grid[x + 1, y] != null)
                    return grid[x + 1, y];
                x--;
                y++;
            }
            // i + 1, j − 1 is the window centre.
            return grid[i + 1, j - 1];
        }

        /// <summary>
        /// Find first non-null point in E direction
        /// </summary>
        /// <param name="i"></param>
        /// <param name="j"></param>
        /// <param name="dist"></param>
        /// <returns></returns>
        private Point NearestNeighbourE(int i, int j, int dist)
        {
            // Checks the next cell east, then for dist − 1 further columns the middle row, the row
            // above and the row below, in that order.
            if (dist != 0)
            {
                if (grid[i, j + 1] != null)
                    return grid[i, j + 1];
                int row1 = i - 1;
                int row2 = i;
                int row3 = i + 1;
                int col = j + 2;
                for (int k = 1; k < dist; k++)
                {
                    if (grid[row2, col] != null)
                        return grid[row2, col];
                    if (grid[row1, col] != null)
                        return grid[row1, col];
                    if (grid[row3, col] != null)
                        return grid[row3, col];
                    col++;
                }
            }
            // i, j − 1 is the window centre.
            return grid[i, j - 1];
        }

        /// <summary>
        /// Find first non-null point in SE direction
        /// </summary>
        /// <param name="i"></param>
        /// <param name="j"></param>
        /// <param name="dist"></param>
        /// <returns></returns>
        private Point NearestNeighbourSE(int i, int j, int dist)
        {
            // Each step checks the diagonal cell, then the cell above it toward the centre row,
            // then the cell beside it toward the centre column.
            int x = i + 1;
            int y = j + 1;
            for (int k = 0; k < dist; k++)
            {
                if (grid[x, y] != null)
                    return grid[x, y];
                if (grid[x - 1, y] != null)
                    return grid[x - 1, y];
                if (grid[x, y - 1] != null)
                    return grid[x, y - 1];
                x++;
                y++;
            }
            // i − 1, j − 1 is the window centre.
            return grid[i - 1, j - 1];
        }

        /// <summary>
        /// Find first non-null point in S direction
        /// </summary>
        /// <param name="i"></param>
        /// <param name="j"></param>
        /// <param name="dist"></param>
        /// <returns></returns>
        private Point NearestNeighbourS(int i, int j, int dist)
        {
            // Checks the next cell south, then further rows with the middle column first, then the
            // east column j + 1, then the west column j − 1.
            if (dist != 0)
            {
                if (grid[i + 1, j] != null)
                    return grid[i + 1, j];
                int col1 = j + 1;
                int col2 = j;
                int col3 = j - 1;
                int row = i + 2;
                for (int k = 1; k < dist; k++)
                {
                    if (grid[row, col2] != null)
                        return grid[row, col2];
                    if (grid[row, col1] != null)
                        return grid[row, col1];
                    if (grid[row, col3] != null)
                        return grid[row, col3];
                    row++;
                }
            }
            // i − 1, j is the window centre.
            return grid[i - 1, j];
        }

        /// <summary>
        /// Find first non-null point in SW direction
        /// </summary>
        /// <param name="i"></param>
        /// <param name="j"></param>
        /// <param name="dist"></param>
        /// <returns></returns>
        private Point NearestNeighbourSW(int i, int j, int dist)
        {
            // Each step checks the diagonal cell, then the cell beside it toward the centre
            // column, then the cell above it toward the centre row.
            int x = i + 1;
            int y = j - 1;
            for (int k = 0; k < dist; k++)
            {
                if (grid[x, y] != null)
                    return grid[x, y];
                if (grid[x, y + 1] != null)
                    return grid[x, y + 1];
                if (grid[x - 1, y] != null)
                    return grid[x - 1, y];
                x++;
                y--;
            }
            // i − 1, j + 1 is the window centre.
            return grid[i - 1, j + 1];
        }

        /// <summary>
        /// Find first non-null point in W direction
        /// </summary>
        /// <param name="i"></param>
        /// <param name="j"></param>
        /// <param name="dist"></param>
        /// <returns></returns>
        private Point NearestNeighbourW(int i, int j, int dist)
        {
            // Checks the next cell west, then further columns with the middle row first, then the
            // row below i + 1, then the row above i − 1.
            if (dist != 0)
            {
                if (grid[i, j - 1] != null)
                    return grid[i, j - 1];
                int row1 = i + 1;
                int row2 = i;
                int row3 = i - 1;
                int col = j - 2;
                for (int k = 1; k < dist; k++)
                {
                    if (grid[row2, col] != null)
                        return grid[row2, col];
                    if (grid[row1, col] != null)
                        return grid[row1, col];
                    if (grid[row3, col] != null)
                        return grid[row3, col];
                    col--;
                }
            }
            // i, j + 1 is the window centre.
            return grid[i, j + 1];
        }

        /// <summary>
        /// Called after all local terrain features and Hindters for each point are computed
        /// </summary>
        private void ClassifyPoints()
        {
            // Covers the cells that have indices, rows and columns 2 to length − 3; outer cells
            // keep whatever terFeature they started with.
            int n = grid.GetLength(0) - 2;
            int m = grid.GetLength(1) - 2;
            for (int i = 2; i < n; i++)
            {
                for (int j = 2; j < m; j++)
                {
                    if (grid[i, j] != null)
                    {
                        // Tests run in order and the first match wins. Example: slope 20, Hs 0.1,
                        // Ha 0.05 gives UNIFORM_SLOPE; slope 20, Hs 0.2, Ha 0.05 fails the edge
                        // test (0.2 ≤ 0.28) and the uniform test (Hs not below 0.15) and becomes
                        // CURVED_SLOPE; slope 10 with low indices becomes NONE.
                        if (grid[i, j].slope < 3)
                            grid[i, j].terFeature = TerrainFeatureE.FLAT;
                        else if (grid[i, j].Ha > 0.18 && grid[i, j].Hs > 0.15)
                            grid[i, j].terFeature = TerrainFeatureE.OPP_ASPECT;
                        else if (grid[i, j].Hs > 0.28)
                            grid[i, j].terFeature = TerrainFeatureE.TERRAIN_EDGES;
                        else if (grid[i, j].slope > 15 && grid[i, j].Hs < 0.15)
                            grid[i, j].terFeature = TerrainFeatureE.UNIFORM_SLOPE;
                        else if (grid[i, j].slope > 15)
                            grid[i, j].terFeature = TerrainFeatureE.CURVED_SLOPE;
                        else grid[i, j].terFeature = TerrainFeatureE.NONE;
                    }
                }
            }
        }

        /// <summary>
        /// Create squares of size SQUARE_SIZE x SQUARE_SIZE and compute average values and number of each category for points in each square of SQUARE_SIZE x SQUARE_SIZE
        /// </summary>
        private void CreateSquareAreas()
        {
            // Only the inner part of the grid is cut, leaving out two rows and columns on each
            // side, the cells that have no category.
            int width = grid.GetLength(1) - 4;                              // Width of grid
            int height = grid.GetLength(0) - 4;                             // Height of grid
            int specWidth = width % SQUARE_SIZE;                            // Non-divisibles
            int specHeight = height % SQUARE_SIZE;                          // Non-divisibles
            // Example: a grid of 27 rows and 33 columns gives height 23 and width 29, so 4 full
            // block rows and 5 full block columns plus a 3-row and a 4-column remainder, and areas
            // becomes 5 by 6.
            int columns = width / SQUARE_SIZE;                              // Number of columns of size SQUARE_SIZE x SQUARE_SIZE
            int rows = height / SQUARE_SIZE;                                // Number of rows of size SQUARE_SIZE x SQUARE_SIZE

            // Initialize matrix
            if (specWidth == 0)
            {
                // A remainder adds one extra row or column of narrower blocks to the matrix.
                if (specHeight == 0)
                    areas = new Area[rows, columns];
                else areas = new Area[rows + 1, columns];
            }
            else
            {
                if (specHeight == 0)
                    areas = new Area[rows, columns + 1];
                else areas = new Area[rows + 1, columns + 1];
            }

            // Variables for iterating and holding temp values
            int startX;
            int startY;
            int endX;
            int endY;
            int i, j;

            // These counters carry over between blocks, so the loops reset them after each Area is
            // built, before the next block starts counting.
            int numOfPointsPerSquare = 0;
            int numOfFlatPoints = 0;
            int numOfSlopePoints = 0;
            int numOfOppAspPoints = 0;
            int numOfTerEdgesPoints = 0;
            int numOfOtherPoints = 0;
            // Holds the running sum of z, not an average, when it is passed to Area.
            float avgZperSquare = 0;

            // 1. CREATE AREAS THAT DON'T CONTAIN SPEC WIDTH OR HEIGHT
            for (i = 0; i < rows; i++)
            {
                for (j = 0; j < columns; j++)
                {
                    // x runs along the second grid index and y along the first, so blocks read
                    // grid[y, x]; block (0, 0) covers rows and columns 2 to 6.
                    startX = j * SQUARE_SIZE + 2;                               // Skip first two lines because they're all filled with nulls
                    startY = i * SQUARE_SIZE + 2;
                    endX = startX + SQUARE_SIZE;
                    endY = startY + SQUARE_SIZE;

                    // Iterate through square and gather necessary data for future computing
                    for (int y = startY; y < endY; y++)
                    {
                        for (int x = startX; x < endX; x++)
                        {
                            if (grid[y, x] != null)
                            {
                                numOfPointsPerSquare++;
                                avgZperSquare += grid[y, x].z;

                                // UNIFORM_SLOPE and CURVED_SLOPE both count as slope points, and
                                // any other category, NONE included, counts as other.
                                switch (grid[y, x].terFeature)
                                {
                                    case TerrainFeatureE.FLAT:
                                        numOfFlatPoints++;
                                        break;
                                    case TerrainFeatureE.OPP_ASPECT:
                                        numOfOppAspPoints++;
                                        break;
                                    case TerrainFeatureE.TERRAIN_EDGES:
                                        numOfTerEdgesPoints++;
                                        break;
                                    case TerrainFeatureE.UNIFORM_SLOPE:
                                        numOfSlopePoints++;
                                        break;
                                    case TerrainFeatureE.CURVED_SLOPE:
                                        numOfSlopePoints++;
                                        break;
                                    default:
                                        numOfOtherPoints++;
                                        break;
                                }
                            }
                        }
                    }
                    // Area receives the grid offset (column, then row), the block index, the size
                    // in cells and the counts; the size differs only for remainder blocks.
                    areas[i, j] = new Area(startX, startY, i, j, SQUARE_SIZE, SQUARE_SIZE, numOfPointsPerSquare, avgZperSquare, numOfFlatPoints, numOfSlopePoints, numOfTerEdgesPoints, numOfOppAspPoints, numOfOtherPoints);
                    numOfPointsPerSquare = 0;
                    avgZperSquare = 0;
                    numOfFlatPoints = 0;
                    numOfSlopePoints = 0;
                    numOfOppAspPoints = 0;
                    numOfTerEdgesPoints = 0;
                    numOfOtherPoints = 0;
                }
            }

            // 2. CREATE AREAS THAT CONTAIN SPEC WIDTH (IF ANY)
            if (specWidth != 0)
            {
                // This strip lies along the second grid index and is specWidth cells wide.
                startX = columns * SQUARE_SIZE + 2;
                endX = startX + specWidth;

                // The remainder column sits at block column index columns, one block per full
                // block row; in the example above it covers grid columns 27 to 30.
                for (i = 0; i < rows; i++)
                {
                    startY = i * SQUARE_SIZE + 2;
                    endY = startY + SQUARE_SIZE;

                    // Iterate through square and gather necessary data for future computing
                    for (int y = startY; y < endY; y++)
                    {
                        for (int x = startX; x < endX; x++)
                        {
                            if (grid[y, x] != null)
                            {
                                numOfPointsPerSquare++;
                                avgZperSquare += grid[y, x].z;

                                switch (grid[y, x].terFeature)
                                {
                                    case TerrainFeatureE.FLAT:
                                        numOfFlatPoints++;
                                        break;
                                    case TerrainFeatureE.OPP_ASPECT:
                                        numOfOppAspPoints++;
                                        break;
                                    case TerrainFeatureE.TERRAIN_EDGES:
                                        numOfTerEdgesPoints++;
                                        break;
                                    case TerrainFeatureE.UNIFORM_SLOPE:
                                        numOfSlopePoints++;
                                        break;
                                    case TerrainFeatureE.CURVED_SLOPE:
                                        numOfSlopePoints++;
                                        break;
                                    default:
                                        numOfOtherPoints++;
                                        break;
                                }
                            }
                        }
                    }
                    // Stored in the extra column the matrix gained when specWidth is not 0.
                    areas[i, columns] = new Area(startX, startY, i, columns, specWidth, SQUARE_SIZE, numOfPointsPerSquare, avgZperSquare, numOfFlatPoints, numOfSlopePoints, numOfTerEdgesPoints, numOfOppAspPoints, numOfOtherPoints);
                    numOfPointsPerSquare = 0;
                    avgZperSquare = 0;
                    numOfFlatPoints = 0;
                    numOfSlopePoints = 0;
                    numOfOppAspPoints = 0;
                    numOfTerEdgesPoints = 0;
                    numOfOtherPoints = 0;
                }
            }

            // 3. CREATE AREAS THAT CONTAIN SPEC HEIGHT (IF ANY)
            if (specHeight != 0)
            {
                // This strip lies along the first grid index and is specHeight cells high.
                startY = rows * SQUARE_SIZE + 2;
                endY = startY + specHeight;
                // In the example above this strip covers grid rows 22 to 24, split under the 5
                // full block columns.
                for (i = 0; i < columns; i++)
                {
                    startX = i * SQUARE_SIZE + 2;
                    endX = startX + SQUARE_SIZE;

                    // Iterate through square and gather necessary data for future computing
                    for (int y = startY; y < endY; y++)
                    {
                        for (int x = startX; x < endX; x++)
                        {
                            if (grid[y, x] != null)
                            {
                                numOfPointsPerSquare++;
                                avgZperSquare += grid[y, x].z;

                                switch (grid[y, x].terFeature)
                                {
                                    case TerrainFeatureE.FLAT:
                                        numOfFlatPoints++;
                                        break;
                                    case TerrainFeatureE.OPP_ASPECT:
                                        numOfOppAspPoints++;
                                        break;
                                    case TerrainFeatureE.TERRAIN_EDGES:
                                        numOfTerEdgesPoints++;
                                        break;
                                    case TerrainFeatureE.UNIFORM_SLOPE:
                                        numOfSlopePoints++;
                                        break;
                                    case TerrainFeatureE.CURVED_SLOPE:
                                        numOfSlopePoints++;
                                        break;
                                    default:
                                        numOfOtherPoints++;
                                        break;
                                }
                            }
                        }
                    }
                    areas[rows, i] = new Area(startX, startY, rows, i, SQUARE_SIZE, specHeight, numOfPointsPerSquare, avgZperSquare, numOfFlatPoints, numOfSlopePoints, numOfTerEdgesPoints, numOfOppAspPoints, numOfOtherPoints);
                    numOfPointsPerSquare = 0;
                    avgZperSquare = 0;
                    numOfFlatPoints = 0;
                    numOfSlopePoints = 0;
                    numOfOppAspPoints = 0;
                    numOfTerEdgesPoints = 0;
                    numOfOtherPoints = 0;
                }

                // 4. CREATE AREAS THAT CONTAIN SPEC WIDTH AND SPEC HEIGHT (IF ANY)
                if (specWidth != 0)
                {
                    // The corner block exists only when both remainders do, which is why it sits
                    // inside the height branch; in the example it covers rows 22 to 24 and columns
                    // 27 to 30.
                    startX = columns * SQUARE_SIZE + 2;
                    startY = rows * SQUARE_SIZE + 2;
                    endX = startX + specWidth;
                    endY = startY + specHeight;

                    // Iterate through square and gather necessary data for future computing
                    for (int y = startY; y < endY; y++)
                    {
                        for (int x = startX; x < endX; x++)
                        {
                            if (grid[y, x] != null)
                            {
                                numOfPointsPerSquare++;
                                avgZperSquare += grid[y, x].z;

                                switch (grid[y, x].terFeature)
                                {
                                    case TerrainFeatureE.FLAT:
                                        numOfFlatPoints++;
                                        break;
                                    case TerrainFeatureE.OPP_ASPECT:
                                        numOfOppAspPoints++;
                                        break;
                                    case TerrainFeatureE.TERRAIN_EDGES:
                                        numOfTerEdgesPoints++;
                                        break;
                                    case TerrainFeatureE.UNIFORM_SLOPE:
                                        numOfSlopePoints++;
                                        break;
                                    case TerrainFeatureE.CURVED_SLOPE:
                                        numOfSlopePoints++;
                                        break;
                                    default:
                                        numOfOtherPoints++;
                                        break;
                                }
                            }
                        }
                    }
                    areas[rows, columns] = new Area(startX, startY, rows, columns, specWidth, specHeight, numOfPointsPerSquare, avgZperSquare, numOfFlatPoints, numOfSlopePoints, numOfTerEdgesPoints, numOfOppAspPoints, numOfOtherPoints);
                }
            }
        }

        /// <summary>
        /// Anazyling squares to extract landform features (using spatial analysis)
        /// </summary>
        private void AnalyzeSquareAreas()
        {
            // Order matters because the water and edge searches share each Area's visited flag:
            // water blocks stay marked and so never join an edge or slope region, and blocks taken
            // by one edge or slope region are skipped by later ones. The peak search ignores the
            // flag.
            FindWaterAreas();
            FindEdges();
            FindLocalHighestAndLowestAreas();
        }

        /// <summary>
        /// Find river or lake. Using flood-fill algorithm (in our case BFS)
        /// Once found all empty areas that construct area bigger than 49, label them as WATER area
        /// </summary>
        private void FindWaterAreas()
        {
            // Seeds come only from blocks with a neighbour on every side, indices 1 to length − 2,
            // but growth through IsEmptyArea can reach the outer blocks.
            int n = areas.GetLength(0) - 1;
            int m = areas.GetLength(1) - 1;
            List<Area> tempAreas = new List<Area>();
            List<Area> tempConnectedAreas = new List<Area>();
            Queue<Area> exploringAreas = new Queue<Area>();
            Area current;
            int counter;

            for (int i = 1; i < n; i++)
            {
                for (int j = 1; j < m; j++)
                {
                    // Find empty area
                    if (areas[i, j].pointsNo == 0 && !areas[i, j].visited)
                    {
                        // 1. BFS 
                        current = areas[i, j];                                      // Take first SQUARE_SIZE x SQUARE_SIZE area
                        // The seed enters the region without the neighbour test that later blocks
                        // must pass.
                        current.visited = true;                                     // Mark it as visited
                        tempAreas.Add(current);                                     // Add it to larger area of connected empty areas

                        exploringAreas.Enqueue(current);                            // Explore this empty area recoursively (add it to queue)
                        do
                        {
                            current = exploringAreas.Dequeue();                     // Take next element from queue
                            tempConnectedAreas.Clear();                             // Clear temp
                            // counter counts the eight neighbours that are empty or already
                            // marked; new empty ones are marked and collected in
                            // tempConnectedAreas.
                            counter = 0;

                            // Checking all surrounding brothers. If empty, add to new larger area and add to queue, and count corresponding number
                            if (IsEmptyArea(current.i - 1, current.j - 1, tempConnectedAreas))
                                counter++;
                            if (IsEmptyArea(current.i - 1, current.j, tempConnectedAreas))
                                counter++;
                            if (IsEmptyArea(current.i - 1, current.j + 1, tempConnectedAreas))
                                counter++;
                            if (IsEmptyArea(current.i, current.j + 1, tempConnectedAreas))
                                counter++;
                            if (IsEmptyArea(current.i + 1, current.j + 1, tempConnectedAreas))
                                counter++;
                            if (IsEmptyArea(current.i + 1, current.j, tempConnectedAreas))
                                counter++;
                            if (IsEmptyArea(current.i + 1, current.j - 1, tempConnectedAreas))
                                counter++;
                            if (IsEmptyArea(current.i, current.j - 1, tempConnectedAreas))
                                counter++;

                            // If more than 3 brothers are empty add the new ones to locally built area and to queue
                            if (counter > 3)
                            {
                                // Example: a block with five empty neighbours, two of them already
                                // in the region, passes (5 > 3) and its three new ones join the
                                // region and the queue; a block with three passes nothing on.
                                foreach (Area a in tempConnectedAreas)
                                {
                                    tempAreas.Add(a);
                                    exploringAreas.Enqueue(a);
                                }
                            }
                            // Else they stay free for a square of the area that has more empty brothers
                            else
                            {
                                // Released neighbours lose their mark, so a later block of the
                                // same search with more empty neighbours can still take them.
                                foreach (Area a in tempConnectedAreas)
                                    a.visited = false;
                            }
                        } while (exploringAreas.Count > 0);

                        // After having explored all empty areas, if the your locally built struct is bigger then 49 (7 x 7) add them to General Struct
                        if (tempAreas.Count > 49)
                        {
                            // Example: a region of 50 blocks becomes WATER and keeps its marks;
                            // one of 49 is released.
                            foreach (Area a in tempAreas)
                                a.landform = LandformsE.WATER;
                        }
                        // Else they stay free for a later search, which may start where more brothers are empty
                        else
                        {
                            // Released blocks can seed again later in the loop, so one small
                            // region may be explored from several seeds.
                            foreach (Area a in tempAreas)
                                a.visited = false;
                        }
                        // tempAreas is reused by the next seed, so it is emptied here.
                        tempAreas.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Check if given area is empty
        /// </summary>
        /// <param name="i"></param>
        /// <param name="j"></param>
        /// <param name="tempAreas"></param>
        /// <returns></returns>
        private bool IsEmptyArea(int i, int j, List<Area> tempAreas)
        {
            // Callers step one block from a valid block, so only −1 and the length can occur and
            // equality is enough for the upper border; a block outside the matrix counts as not
            // empty.
            if (i < 0 || j < 0 || i == areas.GetLength(0) || j == areas.GetLength(1))      // Border checker
                return false;
            else if (areas[i, j].visited)                                                   // Check if visited, something weird occurs
                return true;
            else if (areas[i, j].pointsNo == 0)
            {
                // A new empty block is marked before returning so no other test collects it twice;
                // the marked branch above lets region blocks raise counter without being listed
                // again.
                areas[i, j].visited = true;                                                 // If empty, 'true'
                tempAreas.Add(areas[i, j]);
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Identifying edges (using flood-fill approach alse here)
        /// Once found svaed them to localAreas and important info for further classification to edgeAreas
        /// </summary>
        private void FindEdges()
        {
            // Seeds need at least two opposite-aspect points and no mark, but growth accepts any
            // unmarked block with at least one, over all eight neighbours, so a region spreads
            // from a strong block along weaker ones.
            int n = areas.GetLength(0) - 1;
            int m = areas.GetLength(1) - 1;
            List<Area> localAreas;
            Queue<Area> exploringAreas = new Queue<Area>();
            Area a;
            for (int i = 1; i < n; i++)
            {
                for (int j = 1; j < m; j++)
                {
                    // Find edge squares
                    if (areas[i, j].oppAspectPointNo > 1 && !areas[i, j].visited)
                    {
                        // A new list per region, because AnalyzeEdgeSurrounding receives it while
                        // the loop moves on to the next seed.
                        localAreas = new List<Area>();

                        a = areas[i, j];
                        a.visited = true;
                        localAreas.Add(a);
                        exploringAreas.Enqueue(a);
                        do
                        {
                            a = exploringAreas.Dequeue();
                            // Membership depends only on connectivity under the growth rule; the
                            // neighbour order affects only the order of blocks in the list.
                            IsPartOfEdge(a.i - 1, a.j - 1, localAreas, exploringAreas);
                            IsPartOfEdge(a.i - 1, a.j, localAreas, exploringAreas);
                            IsPartOfEdge(a.i - 1, a.j + 1, localAreas, exploringAreas);
                            IsPartOfEdge(a.i, a.j + 1, localAreas, exploringAreas);
                            IsPartOfEdge(a.i + 1, a.j + 1, localAreas, exploringAreas);
                            IsPartOfEdge(a.i + 1, a.j, localAreas, exploringAreas);
                            IsPartOfEdge(a.i + 1, a.j - 1, localAreas, exploringAreas);
                            IsPartOfEdge(a.i, a.j - 1, localAreas, exploringAreas);

                        } while (exploringAreas.Count > 0);
                        // Each region is handed over as soon as it is complete, so slope blocks
                        // marked for it are unavailable to the next edge region.
                        AnalyzeEdgeSurrounding(localAreas);
                    }
                }
            }
        }

        /// <summary>
        /// Check if given area is part of edge
        /// </summary>
        /// <param name="i"></param>
        /// <param name="j"></param>
        /// <param name="edgeAreas"></param>
        private void IsPartOfEdge(int i, int j, List<Area> edgeAreas, Queue<Area> exploringAreas)
        {
            // Blocks are marked when queued rather than when dequeued, so each enters the region
            // and queue at most once.
            if (i < 0 || j < 0 || i == areas.GetLength(0) || j == areas.GetLength(1))      // Border checker
                return;
            if (!areas[i, j].visited && areas[i, j].oppAspectPointNo > 0)
            {
                edgeAreas.Add(areas[i, j]);
                exploringAreas.Enqueue(areas[i, j]);
                areas[i, j].visited = true;
            }
        }

        /// <summary>
        /// Once formed edges with singulary low areas, analyze surrounding with edges in order to label it as hill or valley
        /// </summary>
        /// <param name="edgeAreas"></param>
        /// <returns></returns>
        private void AnalyzeEdgeSurrounding(List<Area> edgeAreas)
        {
            // Collects the slope blocks touching the edge region, grows them through connected
            // slope blocks, and labels all of them by comparing the two mean heights.
            float surArSumZ = 0;
            float surArAvgZ;
            float edgeSumZ = 0;
            Area a;
            List<Area> surroundingAreas = new List<Area>();
            Queue<Area> exploringAreas = new Queue<Area>();

            foreach (Area ar in edgeAreas)
            {
                // Each block's avgZ is added once whatever its point count, so the edge height is
                // an unweighted mean over blocks.
                edgeSumZ += ar.avgZ;
                // Check if surrounding are slope. If so add to list and check for them surrounding as well (avoid edge areas as well)
                IsSlopeArea(ar.i - 1, ar.j - 1, surroundingAreas, exploringAreas);
                IsSlopeArea(ar.i - 1, ar.j, surroundingAreas, exploringAreas);
                IsSlopeArea(ar.i - 1, ar.j + 1, surroundingAreas, exploringAreas);
                IsSlopeArea(ar.i, ar.j + 1, surroundingAreas, exploringAreas);
                IsSlopeArea(ar.i + 1, ar.j + 1, surroundingAreas, exploringAreas);
                IsSlopeArea(ar.i + 1, ar.j, surroundingAreas, exploringAreas);
                IsSlopeArea(ar.i + 1, ar.j - 1, surroundingAreas, exploringAreas);
                IsSlopeArea(ar.i, ar.j - 1, surroundingAreas, exploringAreas);
            }
            // Every block added to surroundingAreas is also queued, so a non-empty list guarantees
            // the first Dequeue has an element; a region with no slope neighbours labels nothing.
            if (surroundingAreas.Count > 0)
            {
                do
                {
                    a = exploringAreas.Dequeue();
                    IsSlopeArea(a.i - 1, a.j - 1, surroundingAreas, exploringAreas);
                    IsSlopeArea(a.i - 1, a.j, surroundingAreas, exploringAreas);
                    IsSlopeArea(a.i - 1, a.j + 1, surroundingAreas, exploringAreas);
                    IsSlopeArea(a.i, a.j + 1, surroundingAreas, exploringAreas);
                    IsSlopeArea(a.i + 1, a.j + 1, surroundingAreas, exploringAreas);
                    IsSlopeArea(a.i + 1, a.j, surroundingAreas, exploringAreas);
                    IsSlopeArea(a.i + 1, a.j - 1, surroundingAreas, exploringAreas);
                    IsSlopeArea(a.i, a.j - 1, surroundingAreas, exploringAreas);

                } while (exploringAreas.Count > 0);


                // Compute average height of surrounding slope area
                foreach (Area ar in surroundingAreas)
                    surArSumZ += ar.avgZ;
                // edgeAreas holds at least the seed block, so this divisor is never 0.
                float edgeAvgZ = edgeSumZ / edgeAreas.Count;
                surArAvgZ = surArSumZ / surroundingAreas.Count;

                // Compare the average heights of edge areas and surrounding areas. 
                // If edge area is higher then label the surrounding slope areas as hill, if lower then valley
                LandformsE edgeType = LandformsE.NULL;
                // Example: edge mean 80 against slope mean 100 gives VALLEY; edge mean 120 gives
                // HILL, and equal means also give HILL.
                if (edgeAvgZ < surArAvgZ)
                    edgeType = LandformsE.VALLEY;
                else edgeType = LandformsE.HILL;

                // Only the slope blocks are labelled; the edge blocks keep their landform.
                foreach (Area ar in surroundingAreas)
                    ar.landform = edgeType;
            }
        }

        /// <summary>
        /// Check if it's a slpe area based on terrain features
        /// </summary>
        /// <param name="i"></param>
        /// <param name="j"></param>
        /// <param name="slopeAreas"></param>
        private void IsSlopeArea(int i, int j, List<Area> slopeAreas, Queue<Area> exploringAreas)
        {
            // A block joins when it is unmarked and its ratioSlope is above 0.8; blocks of the
            // edge region are already marked and so stay out.
            if (i < 0 || j < 0 || i == areas.GetLength(0) || j == areas.GetLength(1))       // Border checker
                return;
            if (!areas[i, j].visited && areas[i, j].ratioSlope > 0.8)
            {
                slopeAreas.Add(areas[i, j]);
                exploringAreas.Enqueue(areas[i, j]);
                areas[i, j].visited = true;
            }
        }

        /// <summary>
        /// Find local highest and lowest square areas
        /// </summary>
        private void FindLocalHighestAndLowestAreas()
        {
            // Only blocks with all eight neighbours inside areas are tested; comparisons are
            // strict, so a tie with any neighbour makes a block neither highest nor lowest.
            int n = areas.GetLength(0) - 1;
            int m = areas.GetLength(1) - 1;
            float z;
            for (int i = 1; i < n; i++)
            {
                for (int j = 1; j < m; j++)
                {
                    // SQUARE_SIZE is used here as a count: a block needs at least 5 points, while
                    // its neighbours are compared whatever their point count.
                    if (areas[i, j].pointsNo >= SQUARE_SIZE)                                                                    // Square contains enough points
                    {
                        z = areas[i, j].avgZ;

                        // The north-west neighbour decides the branch: higher than it runs only
                        // the highest test, otherwise only the lowest test runs. Example: z 50
                        // with all neighbours 40 is highest; z 30 with all neighbours 40 is
                        // lowest.
                        if (z > areas[i - 1, j - 1].avgZ)                                                                       // Check if current area z is higher then it's surrounding
                        {
                            if (z > areas[i - 1, j].avgZ && z > areas[i - 1, j + 1].avgZ && z > areas[i, j + 1].avgZ && z > areas[i + 1, j + 1].avgZ && z > areas[i + 1, j].avgZ && z > areas[i + 1, j - 1].avgZ && z > areas[i, j - 1].avgZ)
                                highestAreas.Add(areas[i, j]);
                        }
                        else if (z < areas[i - 1, j - 1].avgZ && z < areas[i - 1, j].avgZ && z < areas[i - 1, j + 1].avgZ && z < areas[i, j + 1].avgZ && z < areas[i + 1, j + 1].avgZ && z < areas[i + 1, j].avgZ && z < areas[i + 1, j - 1].avgZ && z < areas[i, j - 1].avgZ)      // Check if current area z is lower then it's surrounding
                            lowestAreas.Add(areas[i, j]);
                    }
                }
            }
        }

        /// <summary>
        /// Draw landforms, by determining the of each SQUARExSQUARE map with illogical categories (first come first served principle)
        /// </summary>
        public void DrawLandforms()
        {
            // Sets ratioX and ratioY from the data ranges before any rectangle is scaled.
            InitializeCanvas();
            float x, y, width, height;
            Color color;
            SolidBrush brush;

            int n = areas.GetLength(0);
            int m = areas.GetLength(1);
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < m; j++)
                {
                    // Block offsets and sizes are in grid cells and are scaled by the same ratios
                    // as the point coordinates.
                    x = areas[i, j].x * ratioX;
                    y = areas[i, j].y * ratioY;
                    width = areas[i, j].width * ratioX;
                    height = areas[i, j].height * ratioY;
                    // First match decides the colour: water, then containsEdge, then ratioSlope
                    // above 0.8, then ratioFlat above 0.8, else gray.
                    if (areas[i, j].landform.Equals(LandformsE.WATER))
                        color = Color.Blue;
                    else if (areas[i, j].containsEdge)
                        color = Color.Black;
                    else if (areas[i, j].ratioSlope > 0.8)
                        color = Color.Yellow;
                    else if (areas[i, j].ratioFlat > 0.8)
                        color = Color.Green;
                    else color = Color.Gray;
                    brush = new SolidBrush(color);
                    g.FillRectangle(brush, x, y, width, height);
                    brush.Dispose();
                }
            }
            color = Color.White;
            brush = new SolidBrush(color);
            // Pits are painted over the block colours in white, then peaks in aqua, each skipped
            // when its block has ratioSlope above 0.8 or more than two opposite-aspect points.
            foreach (Area a in lowestAreas)
            {
                if (!(a.ratioSlope > 0.8 || a.oppAspectPointNo > 2))
                {
                    x = a.x * ratioX;
                    y = a.y * ratioY;
                    width = a.width * ratioX;
                    height = a.height * ratioY;
                    g.FillRectangle(brush, x, y, width, height);
                }
            }
            brush.Dispose();
            color = Color.Aqua;
            brush = new SolidBrush(color);
            foreach (Area a in highestAreas)
            {
                if (!(a.ratioSlope > 0.8 || a.oppAspectPointNo > 2))
                {
                    x = a.x * ratioX;
                    y = a.y * ratioY;
                    width = a.width * ratioX;
                    height = a.height * ratioY;
                    g.FillRectangle(brush, x, y, width, height);
                }
            }
            brush.Dispose();
            canvas.Invalidate();

            // This view writes nothing to imageBuff, so zoom is switched off; a zoom here would
            // show the last point view instead.
            availableZoom = false;
        }


        /// <summary>
        /// Draw terrain features with pre-defined color configurations
        /// </summary>
        public void DrawTerrainFeatures()
        {
            // Covers only the cells that have a category, rows and columns 2 to length − 3.
            InitializeCanvas();
            int n = grid.GetLength(0) - 2;
            int m = grid.GetLength(1) - 2;
            float x, y;
            Color color;
            Color flatColor;
            Color oppAspectColor;
            Color edgesColor;
            Color curvedSlopeColor;
            Color uniformSlopeColor;
            Color gray;
            // Colours swap with the background so each stays visible: lighter ones on black,
            // darker ones on white.
            if (bgColor.Equals(Color.Black))                                        // Check current background
            {
                flatColor = Color.Red;
                oppAspectColor = Color.Aqua;
                edgesColor = Color.Violet;
                uniformSlopeColor = Color.Yellow;
                curvedSlopeColor = Color.Orange;
                gray = Color.Gray;
            }
            else
            {
                flatColor = Color.Green;
                oppAspectColor = Color.Blue;
                edgesColor = Color.DarkViolet;
                uniformSlopeColor = Color.Red;
                curvedSlopeColor = Color.DarkOrange;
                gray = Color.DarkGray;
            }

            for (int i = 2; i < n; i++)
            {
                for (int j = 2; j < m; j++)
                {
                    if (grid[i, j] != null)
                    {
                        // Coordinates are shifted to the data minimum, scaled and rounded, and y
                        // is flipped so larger y is drawn higher. Example: canvas height 500,
                        // ratio 1, y − minY = 0 gives pixel row 499.
                        x = ((float)Math.Round((grid[i, j].x - rd.minX) * ratioX));
                        y = canvas.Height - 1 - ((float)Math.Round((grid[i, j].y - rd.minY) * ratioY));
                        // A category whose terFeatures switch is off falls back to gray, as do
                        // NONE and any unlisted value.
                        switch (grid[i, j].terFeature)
                        {
                            case TerrainFeatureE.FLAT:
                                if (terFeatures[0])
                                    color = flatColor;
                                else color = gray;
                                break;
                            case TerrainFeatureE.OPP_ASPECT:
                                if (terFeatures[1])
                                    color = oppAspectColor;
                                else color = gray;
                                break;
                            case TerrainFeatureE.TERRAIN_EDGES:
                                if (terFeatures[2])
                                    color = edgesColor;
                                else color = gray;
                                break;
                            case TerrainFeatureE.UNIFORM_SLOPE:
                                if (terFeatures[3])
                                    color = uniformSlopeColor;
                                else color = gray;
                                break;
                            case TerrainFeatureE.CURVED_SLOPE:
                                if (terFeatures[4])
                                    color = curvedSlopeColor;
                                else color = gray;
                                break;
                            default:
                                color = gray;
                                break;
                        }
                        // The buffer keeps the colour at the cell's grid index, which is what the
                        // zoom view redraws.
                        imageBuff[i, j] = color;
                        SolidBrush brush = new SolidBrush(color);
                        g.FillEllipse(brush, x, y, POINT_SIZE, POINT_SIZE);
                        brush.Dispose();
                    }
                }
            }
            canvas.Invalidate();
            // SetZoom offers the zoom only when the data range exceeds the canvas.
            SetZoom();
        }

        /// <summary>
        /// Draw Z component of poitns
        /// </summary>
        public void DrawTerrainZ()
        {
            InitializeCanvas();
            // Covers rows and columns 1 to length − 2, the cells ComputeParameters fills, as do
            // the slope, aspect and curvature views.
            int n = grid.GetLength(0) - 1;
            int m = grid.GetLength(1) - 1;
            float x, y;
            Color color;
            // Maps z linearly onto the blue channel. Example: a range of 510 gives 0.5 per unit,
            // so minZ gives 0 and maxZ gives 255. Flat data, of range 0, gives 0.
            float ratio = rd.rangeZ > 0 ? 255 / rd.rangeZ : 0;
            for (int i = 1; i < n; i++)
            {
                for (int j = 1; j < m; j++)
                {
                    if (grid[i, j] != null)
                    {
                        x = ((float)Math.Round((grid[i, j].x - rd.minX) * ratioX));
                        y = canvas.Height - 1 - ((float)Math.Round((grid[i, j].y - rd.minY) * ratioY));
                        // Color.FromArgb with three arguments takes red, green and blue at full
                        // opacity, so red stays 0, green 170 and only blue follows height.
                        color = Color.FromArgb(0, 170, (int)Math.Round((grid[i, j].z - rd.minZ) * ratio));
                        imageBuff[i, j] = color;
                        SolidBrush brush = new SolidBrush(color);
                        g.FillEllipse(brush, x, y, POINT_SIZE, POINT_SIZE);
                        brush.Dispose();
                    }
                }
            }
            canvas.Invalidate();
            SetZoom();
        }

        /// <summary>
        /// Draw slope component of points
        /// </summary>
        public void DrawTerrainSlope()
        {
            InitializeCanvas();
            int n = grid.GetLength(0) - 1;
            int m = grid.GetLength(1) - 1;
            float x, y;
            Color color;
            for (int i = 1; i < n; i++)
            {
                for (int j = 1; j < m; j++)
                {
                    if (grid[i, j] != null)
                    {
                        x = ((float)Math.Round((grid[i, j].x - rd.minX) * ratioX));
                        y = canvas.Height - 1 - ((float)Math.Round((grid[i, j].y - rd.minY) * ratioY));
                        // Each background has its own palette for the same six slope bands.
                        if (bgColor.Equals(Color.Black))
                        {
                            // Bands in degrees: below 5, 5 to 10, 10 to 20, 20 to 30, 30 to 40,
                            // and 40 or more. Example: slope 12 is orange on black and red on
                            // white.
                            if (grid[i, j].slope < 5)
                                color = Color.LightGray;
                            else if (grid[i, j].slope >= 5 && grid[i, j].slope < 10)
                                color = Color.Red;
                            else if (grid[i, j].slope >= 10 && grid[i, j].slope < 20)
                                color = Color.Orange;
                            else if (grid[i, j].slope >= 20 && grid[i, j].slope < 30)
                                color = Color.Yellow;
                            else if (grid[i, j].slope >= 30 && grid[i, j].slope < 40)
                                color = Color.Green;
                            else color = Color.Blue;
                        }
                        else
                        {
                            if (grid[i, j].slope < 5)
                                color = Color.Gray;
                            else if (grid[i, j].slope >= 5 && grid[i, j].slope < 10)
                                color = Color.Orange;
                            else if (grid[i, j].slope >= 10 && grid[i, j].slope < 20)
                                color = Color.Red;
                            else if (grid[i, j].slope >= 20 && grid[i, j].slope < 30)
                                color = Color.Green;
                            else if (grid[i, j].slope >= 30 && grid[i, j].slope < 40)
                                color = Color.Blue;
                            else color = Color.DarkViolet;
                        }
                        imageBuff[i, j] = color;
                        SolidBrush brush = new SolidBrush(color);
                        g.FillEllipse(brush, x, y, POINT_SIZE, POINT_SIZE);
                        brush.Dispose();
                    }
                }
            }
            canvas.Invalidate();
            SetZoom();
        }

        /// <summary>
        /// Draw aspect component of points
        /// </summary>
        public void DrawTerrainAspect()
        {
            InitializeCanvas();
            int n = grid.GetLength(0) - 1;
            int m = grid.GetLength(1) - 1;
            float x, y;
            // Initialised so the colour is definitely assigned before the switch; two directions
            // choose by background.
            Color color = Color.Black;
            for (int i = 1; i < n; i++)
            {
                for (int j = 1; j < m; j++)
                {
                    if (grid[i, j] != null)
                    {
                        x = ((float)Math.Round((grid[i, j].x - rd.minX) * ratioX));
                        y = canvas.Height - 1 - ((float)Math.Round((grid[i, j].y - rd.minY) * ratioY));
                        // aspectDir is set by Direction.GetDirection in ComputeAspect; FLAT and
                        // UNKNOWN get colours of their own.
                        switch (grid[i, j].aspectDir)
                        {
                            case Dir.N:
                                if (bgColor.Equals(Color.Black))
                                    color = Color.White;
                                else color = Color.Black;
                                break;
                            case Dir.NE:
                                color = Color.Red;
                                break;
                            case Dir.E:
                                color = Color.Orange;
                                break;
                            case Dir.SE:
                                if (bgColor.Equals(Color.Black))
                                    color = Color.Yellow;
                                else color = Color.Gray;
                                break;
                            case Dir.S:
                                color = Color.Green;
                                break;
                            case Dir.SW:
                                color = Color.Aqua;
                                break;
                            case Dir.W:
                                color = Color.Blue;
                                break;
                            case Dir.NW:
                                color = Color.Violet;
                                break;
                            case Dir.FLAT:
                                color = Color.LightGray;
                                break;
                            case Dir.UNKNOWN:
                                color = Color.Brown;
                                break;
                        }
                        imageBuff[i, j] = color;
                        SolidBrush brush = new SolidBrush(color);
                        g.FillEllipse(brush, x, y, POINT_SIZE, POINT_SIZE);
                        brush.Dispose();
                    }
                }
            }
            canvas.Invalidate();
            SetZoom();
        }

        /// <summary>
        /// Draw profile curvature component of points
        /// </summary>
        public void DrawTerrainProfileCurvature()
        {
            InitializeCanvas();
            int n = grid.GetLength(0) - 1;
            int m = grid.GetLength(1) - 1;
            float x, y;
            float value;
            Color color;
            for (int i = 1; i < n; i++)
            {
                for (int j = 1; j < m; j++)
                {
                    if (grid[i, j] != null)
                    {
                        x = ((float)Math.Round((grid[i, j].x - rd.minX) * ratioX));
                        y = canvas.Height - 1 - ((float)Math.Round((grid[i, j].y - rd.minY) * ratioY));
                        value = grid[i, j].profileCurvature;

                        // Values at or below −50 or at or above 50 are highlighted and anything
                        // between is gray; with the ×200 scale in ComputeCurvature, the profile
                        // value 200 from that example is blue.
                        if (value <= -50)
                        {
                            if (bgColor.Equals(Color.Black))
                                color = Color.Yellow;
                            else color = Color.Red;
                        }
                        else if (value >= 50)
                            color = Color.Blue;
                        else color = Color.Gray;
                        imageBuff[i, j] = color;
                        SolidBrush brush = new SolidBrush(color);
                        g.FillEllipse(brush, x, y, POINT_SIZE, POINT_SIZE);
                        brush.Dispose();
                    }
                }
            }
            canvas.Invalidate();
            SetZoom();
        }

        /// <summary>
        /// Draw plan curvature component of points
        /// </summary>
        public void DrawTerrainPlanCurvature()
        {
            InitializeCanvas();
            int n = grid.GetLength(0) - 1;
            int m = grid.GetLength(1) - 1;
            float x, y;
            double value;
            Color color;
            for (int i = 1; i < n; i++)
            {
                for (int j = 1; j < m; j++)
                {
                    if (grid[i, j] != null)
                    {
                        x = ((float)Math.Round((grid[i, j].x - rd.minX) * ratioX));
                        y = canvas.Height - 1 - ((float)Math.Round((grid[i, j].y - rd.minY) * ratioY));
                        value = grid[i, j].planCurvature;
                        // Same scheme with ±30 as the limits: −40 is yellow or red, 29 is gray.
                        if (value <= -30)
                        {
                            if (bgColor.Equals(Color.Black))
                                color = Color.Yellow;
                            else color = Color.Red;
                        }
                        else if (value >= 30)
                            color = Color.Blue;
                        else color = Color.Gray;
                        imageBuff[i, j] = color;
                        SolidBrush brush = new SolidBrush(color);
                        g.FillEllipse(brush, x, y, POINT_SIZE, POINT_SIZE);
                        brush.Dispose();
                    }
                }
            }
            canvas.Invalidate();
            SetZoom();
        }

        /// <summary>
        /// Draw overall Hindex image (in our case 5 because 5 terrain features are chosen)
        /// </summary>
        public void DrawHImage(double Tall)
        {
            InitializeCanvas();
            int n = grid.GetLength(0) - 2;
            int m = grid.GetLength(1) - 2;
            float x, y;
            Color color;
            Color highCol;
            if (bgColor.Equals(Color.Black))
                highCol = Color.Yellow;
            else highCol = Color.Blue;
            for (int i = 2; i < n; i++)
            {
                for (int j = 2; j < m; j++)
                {
                    if (grid[i, j] != null)
                    {
                        x = ((float)Math.Round((grid[i, j].x - rd.minX) * ratioX));
                        y = canvas.Height - 1 - ((float)Math.Round((grid[i, j].y - rd.minY) * ratioY));
                        // homogeneity is written only by ComputeOverallH, so that must run after
                        // LoadFile for this view to reflect the current thresholds and switches;
                        // only values strictly above Tall are highlighted.
                        if (grid[i, j].homogeneity > Tall)
                            color = highCol;
                        else color = Color.Gray;
                        imageBuff[i, j] = color;
                        SolidBrush brush = new SolidBrush(color);
                        g.FillEllipse(brush, x, y, POINT_SIZE, POINT_SIZE);
                        brush.Dispose();
                    }
                }
            }
            canvas.Invalidate();
            SetZoom();
        }

        /// <summary>
        /// Draw Hindex image computed on basis of only Z component
        /// </summary>
        /// <param name="Tz"></param>
        public void DrawHimageOfZ(double Tz)
        {
            InitializeCanvas();
            int n = grid.GetLength(0) - 2;
            int m = grid.GetLength(1) - 2;
            float x, y;
            Color color;
            Color highCol;
            if (bgColor.Equals(Color.Black))
                highCol = Color.Yellow;
            else highCol = Color.Blue;
            for (int i = 2; i < n; i++)
            {
                for (int j = 2; j < m; j++)
                {
                    if (grid[i, j] != null)
                    {
                        x = ((float)Math.Round((grid[i, j].x - rd.minX) * ratioX));
                        y = canvas.Height - 1 - ((float)Math.Round((grid[i, j].y - rd.minY) * ratioY));
                        // Reads the scaled Hz directly, without ComputeOverallH, so Tz works on
                        // the same scale as there.
                        if (grid[i, j].Hz > Tz)
                            color = highCol;
                        else color = Color.Gray;
                        imageBuff[i, j] = color;
                        SolidBrush brush = new SolidBrush(color);
                        g.FillEllipse(brush, x, y, POINT_SIZE, POINT_SIZE);
                        brush.Dispose();
                    }
                }
            }
            canvas.Invalidate();
            SetZoom();
        }

        /// <summary>
        /// Draw Hindex image computed on basis of only slope component
        /// </summary>
        /// <param name="Ts"></param>
        public void DrawHimageOfSlope(double Ts)
        {
            InitializeCanvas();
            int n = grid.GetLength(0) - 2;
            int m = grid.GetLength(1) - 2;
            float x, y;
            Color color;
            Color highCol;
            if (bgColor.Equals(Color.Black))
                highCol = Color.Yellow;
            else highCol = Color.Blue;
            for (int i = 2; i < n; i++)
            {
                for (int j = 2; j < m; j++)
                {
                    if (grid[i, j] != null)
                    {
                        x = ((float)Math.Round((grid[i, j].x - rd.minX) * ratioX));
                        y = canvas.Height - 1 - ((float)Math.Round((grid[i, j].y - rd.minY) * ratioY));
                        // Example: Hs 0.3 with Ts 0.28 is highlighted; Hs equal to Ts stays gray.
                        if (grid[i, j].Hs > Ts)
                            color = highCol;
                        else color = Color.Gray;
                        imageBuff[i, j] = color;
                        SolidBrush brush = new SolidBrush(color);
                        g.FillEllipse(brush, x, y, POINT_SIZE, POINT_SIZE);
                        brush.Dispose();
                    }
                }
            }
            canvas.Invalidate();
            SetZoom();
        }

        /// <summary>
        /// Draw Hindex image computed on basis of only aspect component
        /// </summary>
        /// <param name="Ta"></param>
        public void DrawHimageOfAspect(double Ta)
        {
            InitializeCanvas();
            int n = grid.GetLength(0) - 2;
            int m = grid.GetLength(1) - 2;
            float x, y;
            Color color;
            Color highCol;
            if (bgColor.Equals(Color.Black))
                highCol = Color.Yellow;
            else highCol = Color.Blue;
            for (int i = 2; i < n; i++)
            {
                for (int j = 2; j < m; j++)
                {
                    if (grid[i, j] != null)
                    {
                        x = ((float)Math.Round((grid[i, j].x - rd.minX) * ratioX));
                        y = canvas.Height - 1 - ((float)Math.Round((grid[i, j].y - rd.minY) * ratioY));
                        // Ha comes from short-way aspect differences, scaled by its range, so Ta
                        // uses that scale.
                        if (grid[i, j].Ha > Ta)
                            color = highCol;
                        else color = Color.Gray;
                        imageBuff[i, j] = color;
                        SolidBrush brush = new SolidBrush(color);
                        g.FillEllipse(brush, x, y, POINT_SIZE, POINT_SIZE);
                        brush.Dispose();
                    }
                }
            }
            canvas.Invalidate();
            SetZoom();
        }

        /// <summary>
        /// Draw Hindex image computed on basis of only profile curvature component
        /// </summary>
        /// <param name="Tpr"></param>
        public void DrawHimageOfProfileCurvature(double Tpr)
        {
            InitializeCanvas();
            int n = grid.GetLength(0) - 2;
            int m = grid.GetLength(1) - 2;
            float x, y;
            Color color;
            Color highCol;
            if (bgColor.Equals(Color.Black))
                highCol = Color.Yellow;
            else highCol = Color.Blue;
            for (int i = 2; i < n; i++)
            {
                for (int j = 2; j < m; j++)
                {
                    if (grid[i, j] != null)
                    {
                        x = ((float)Math.Round((grid[i, j].x - rd.minX) * ratioX));
                        y = canvas.Height - 1 - ((float)Math.Round((grid[i, j].y - rd.minY) * ratioY));
                        // Hpr comes from absolute profile-curvature differences, scaled by its
                        // range.
                        if (grid[i, j].Hpr > Tpr)
                            color = highCol;
                        else color = Color.Gray;
                        imageBuff[i, j] = color;
                        SolidBrush brush = new SolidBrush(color);
                        g.FillEllipse(brush, x, y, POINT_SIZE, POINT_SIZE);
                        brush.Dispose();
                    }
                }
            }
            canvas.Invalidate();
            SetZoom();
        }

        /// <summary>
        /// Draw Hindex image computed on basis of only plan curvature component
        /// </summary>
        /// <param name="Tpl"></param>
        public void DrawHimageOfPlanCurvature(double Tpl)
        {
            InitializeCanvas();
            int n = grid.GetLength(0) - 2;
            int m = grid.GetLength(1) - 2;
            float x, y;
            Color color;
            Color highCol;
            if (bgColor.Equals(Color.Black))
                highCol = Color.Yellow;
            else highCol = Color.Blue;
            for (int i = 2; i < n; i++)
            {
                for (int j = 2; j < m; j++)
                {
                    if (grid[i, j] != null)
                    {
                        x = ((float)Math.Round((grid[i, j].x - rd.minX) * ratioX));
                        y = canvas.Height - 1 - ((float)Math.Round((grid[i, j].y - rd.minY) * ratioY));
                        // Hpl comes from absolute plan-curvature differences, scaled by its range.
                        if (grid[i, j].Hpl > Tpl)
                            color = highCol;
                        else color = Color.Gray;
                        imageBuff[i, j] = color;
                        SolidBrush brush = new SolidBrush(color);
                        g.FillEllipse(brush, x, y, POINT_SIZE, POINT_SIZE);
                        brush.Dispose();
                    }
                }
            }
            canvas.Invalidate();
            SetZoom();
        }

        /// <summary>
        /// Initialize canvas with corresponding ratio
        /// </summary>
        private void InitializeCanvas()
        {
            // Clearing with bgColor here is what makes a setBackground change visible on the next
            // draw.
            g.Clear(bgColor);
            // The larger data range decides the scale and is fitted to the matching canvas side;
            // ratioX works out to canvas.Height / rangeY as well, so both axes share one scale.
            // Example: rangeY 1000, rangeX 500, canvas height 500: ratioY = 0.5, k = 0.5, ratioX =
            // 500·0.5/500 = 0.5.
            if (rd.rangeY > rd.rangeX)
            {
                if (rd.rangeY > canvas.Height)
                {
                    ratioY = canvas.Height / rd.rangeY;
                    float k = rd.rangeX / rd.rangeY;
                    ratioX = canvas.Height * k / rd.rangeX;
                }
                else
                {
                    // Data that fits is drawn at one unit per pixel.
                    ratioY = 1;
                    ratioX = 1;
                }
            }
            else
            {
                // The same fit against the canvas width when the x range is at least as large;
                // equal ranges take this branch.
                if (rd.rangeX > canvas.Width)
                {
                    ratioX = canvas.Width / rd.rangeX;
                    float k = rd.rangeY / rd.rangeX;
                    ratioY = canvas.Width * k / rd.rangeY;
                }
                else
                {
                    ratioY = 1;
                    ratioX = 1;
                }
            }
        }

        private void SetZoom()
        {
            // Same test LoadFile uses for point size 1: data wider or taller than the canvas.
            if (rd.rangeX > canvas.Width || rd.rangeY > canvas.Height)
                availableZoom = true;
            else availableZoom = false;
        }

        /// <summary>
        /// Draw part of image with particular coordinates
        /// </summary>
        /// <param name="r"></param>
        /// <param name="c"></param>
        public void DrawParticularArea(int r, int c)
        {
            // Draws the buffer from row r and column c at one cell per pixel, without the ratios,
            // so this view shows cells at full size.
            g.Clear(bgColor);
            row = r;
            column = c;
            // r and c must leave at least canvas.Height − 1 rows and canvas.Width − 1 columns in
            // imageBuff; ShiftArea keeps them within buffer size minus canvas size. Example: 1200
            // buffer rows and a 500-pixel-high canvas allow r up to 700.
            int rowsEnd = r + canvas.Height - 1;
            int colsEnd = c + canvas.Width - 1;
            for (int i = r, ii = 0; i < rowsEnd; i++, ii++)
            {
                for (int j = c, jj = 0; j < colsEnd; j++, jj++)
                {
                    // Cells never written hold default(Color), Color.Empty, which is transparent
                    // and leaves the background showing; buffer row i lands on pixel row i − r,
                    // top-down.
                    SolidBrush brush = new SolidBrush(imageBuff[i, j]);
                    g.FillEllipse(brush, jj, ii, 2, 2);
                    brush.Dispose();
                }
            }
            canvas.Invalidate();
            // A zoomed view cannot be zoomed again, and isActiveZoom marks that one is showing.
            availableZoom = false;
            isActiveZoom = true;
        }

        /// <summary>
        /// Slide area window in particular direction by SHIFT_CONST value
        /// </summary>
        /// <param name="dir"></param>
        public void ShiftArea(int dir)
        {
            // Moves the view by 100 cells and clamps at the buffer edge: dir 0 moves up, 1 right,
            // 2 down, and any other value left.
            const int SHIFT_CONST = 100;
            int gridWidth = imageBuff.GetLength(1) - canvas.Width;
            int gridHeight = imageBuff.GetLength(0) - canvas.Height;
            // Example: row 60 moving up goes to 0 instead of −40; at row 0 nothing is redrawn.
            if (dir == 0)
            {
                if (row == 0)
                    return;
                if (row < SHIFT_CONST)
                    DrawParticularArea(0, column);
                else DrawParticularArea(row - SHIFT_CONST, column);
            }
            else if (dir == 1)
            {
                // Example: gridWidth 400 and column 350 moving right go to 400, not 450.
                if (column == gridWidth)
                    return;
                if (column > gridWidth - SHIFT_CONST)
                    DrawParticularArea(row, gridWidth);
                else DrawParticularArea(row, column + SHIFT_CONST);
            }
            else if (dir == 2)
            {
                // Example: gridHeight 700 and row 650 moving down go to 700.
                if (row == gridHeight)
                    return;
                if (row > gridHeight - SHIFT_CONST)
                    DrawParticularArea(gridHeight, column);
                else DrawParticularArea(row + SHIFT_CONST, column);
            }
            else
            {
                if (column == 0)
                    return;
                if (column < SHIFT_CONST)
                    DrawParticularArea(row, 0);
                else DrawParticularArea(row, column - SHIFT_CONST);
            }
        }


        /// <summary>
        /// Determine background color
        /// </summary>
        /// <param name="isBlack"></param>
        public void setBackground(bool isBlack)
        {
            // Only the colour changes; nothing is redrawn until the next draw clears with it.
            if (isBlack)
                bgColor = Color.Black;
            else bgColor = Color.White;
        }

        /// <summary>
        /// Row count of grid, outer rows included; needs a loaded grid.
        /// </summary>
        public int GetGridHeight()
        {
            return grid.GetLength(0);
        }

        /// <summary>
        /// Column count of grid, outer columns included; needs a loaded grid.
        /// </summary>
        public int GetGridWidth()
        {
            return grid.GetLength(1);
        }

        /// <summary>
        /// Set parameters when computing overall Hindex
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        public void SetParameter(int index, bool value)
        {
            // Index 0 to 4 selects Hz, Hs, Ha, Hpr or Hpl in ComputeOverallH, and any other index
            // throws IndexOutOfRangeException; the change shows only after ComputeOverallH runs
            // again.
            pars[index] = value;
        }

        /// <summary>
        /// Set specific categorical component
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        public void SetTerrainFeature(int index, bool value)
        {
            // Index 0 to 4 selects flat, opposite aspect, edges, uniform slope or curved slope in
            // DrawTerrainFeatures, taking effect on its next call.
            terFeatures[index] = value;
        }
    }
}

/*
 * Summarises one rectangular block of grid points: its position, size, mean elevation and counts
 * of points by terrain class, with each class's share of the total and a flag for edge content.
 */
namespace LandformsClassifier
{
    class Area
    {
        public LandformsE landform;
        public bool visited;

        public bool containsEdge;
        public int x;
        public int y;
        public int i;
        public int j;
        public int width;
        public int height;
        public int pointsNo;
        public float avgZ;
        public int flatPointNo;
        public int slopePointNo;
        public int edgePointNo;
        public int oppAspectPointNo;
        public int otherPointNo;

        public float ratioFlat;
        public float ratioSlope;
        public float ratioOtherPoints;

        public Area(int luCornerX, int luCornerY, int i, int j, int sizeX, int sizeY, int pointsNo, 
            float sumZ, int flatPoints, int slopePoints, int edgePoints, int oppAspectPoints, int otherPoints)
        {
            this.x = luCornerX;
            this.y = luCornerY;
            this.i = i;
            this.j = j;
            this.width = sizeX;
            this.height = sizeY;
            this.pointsNo = pointsNo;
            // sumZ and pointsNo give a float division, so a zero point count yields infinity or
            // NaN rather than an exception; the ratios below behave the same way.
            this.avgZ = sumZ / pointsNo;
            this.flatPointNo = flatPoints;
            this.slopePointNo = slopePoints;
            this.edgePointNo = edgePoints;
            this.oppAspectPointNo = oppAspectPoints;
            this.otherPointNo = otherPoints;
            this.ratioFlat = (float)flatPoints / pointsNo;
            this.ratioSlope = (float)slopePoints / pointsNo;
            this.ratioOtherPoints = (float)otherPoints / pointsNo;

            // Needs more than one edge point or more than one opposite-aspect point, so with
            // exactly one of each the flag stays false.
            if (edgePoints > 1 || oppAspectPoints > 1)
            {
                this.containsEdge = true;
            }
        }
    }
}

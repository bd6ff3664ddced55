/*
 * Holds one input point's coordinates and the terrain attributes computed for it.
 */
namespace LandformsClassifier
{
    class Point
    {
        public float x;
        public float y;
        public float z;
        public float slope;
        public float aspectDeg;
        public Dir aspectDir;
        public float profileCurvature;
        public float planCurvature;
        public float homogeneity;
        public float Hz;
        public float Hs;
        public float Ha;
        public float Hpr;
        public float Hpl;
        public TerrainFeatureE terFeature;
        /// <summary>
        /// For the point stored in a Reader grid cell, counter counts all points in that cell,
        /// itself included, and next chains the others in arrival order.
        /// </summary>
        public int counter = 1;

        public Point next = null;

        public Point(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }
}

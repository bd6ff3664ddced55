namespace LandformsClassifier
{
    /// <summary>
    /// Class of a point, set by Terrain.ClassifyPoints.
    /// </summary>
    enum TerrainFeatureE
    {
        FLAT,
        OPP_ASPECT,
        TERRAIN_EDGES,
        UNIFORM_SLOPE,
        CURVED_SLOPE,
        NONE
    }
}

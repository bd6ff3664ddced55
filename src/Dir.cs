namespace LandformsClassifier
{
    /// <summary>
    /// Compass direction of a point's aspect; FLAT marks the aspect -1 and UNKNOWN any value
    /// outside 0 to 360.
    /// </summary>
    public enum Dir
    {
        N,
        NE,
        E,
        SE,
        S,
        SW,
        W,
        NW,
        FLAT,
        UNKNOWN
    }
}

namespace LandformsClassifier
{
    /// <summary>
    /// Landform of a square area; NULL, the default, means not yet labelled.
    /// </summary>
    enum LandformsE
    {
        NULL,
        WATER,
        VALLEY,
        HILL
    }
}

namespace nsGarroTro
{
    /// <summary>
    /// Defines how a graph is drawn.
    /// </summary>
    public enum eDRAWGRAPH_GRAPHMODE
    {
        /// <summary>
        /// Line graph.
        /// </summary>
        LINE,

        /// <summary>
        /// Bar graph.
        /// </summary>
        BAR,
    }
}

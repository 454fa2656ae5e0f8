namespace nsGarroTro
{
    /// <summary>
    /// Defines where a bar's width is measured from.
    /// </summary>
    public enum eDRAWGRAPH_BARWIDTHBASE
    {
        /// <summary>
        /// Bar widths left.
        /// </summary>
        LEFT = 1,

        /// <summary>
        /// Bar widths center.
        /// </summary>
        CENTER = 0,
    }
}

namespace GLib.UI
{
    /// <summary>
    /// Alignment of a content inside its control.
    /// </summary>
    public enum GContentAlignment
    {
        /// <summary>
        /// Rows run top to bottom, each left to right, numbered 0 to 8 in that order.
        /// </summary>
        TopLeft,
        TopCenter,
        TopRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        BottomLeft,
        BottomCenter,
        BottomRight
    }
}

namespace CoreApi.Alingment
{
    /// <summary>
    /// Where a frame's section sits on the frame axis, or how it is turned about it.
    /// </summary>
    public enum FrameRotateDock
    {
        None,
        Center,
        CenterLeft,
        Left,
        Right,
        Top,
        TopRight,
        Bottom,
        Vertical,
        Inclined,
        Inverse,
        X90,
        Y90,
        Rotate90,
        Rotate180,
        Rotate90M,
        MirrorX,
        MirrorY,
        Rotate90MMirrorX,
        Rotate90MMirrorY,
    }

    /// <summary>
    /// Horizontal place of the section on the frame axis.
    /// </summary>
    public enum FrameHorizontalDock
    {
        Left,
        Center,
        Right,
    }

    /// <summary>
    /// Vertical place of the section on the frame axis. The upper-case names and Middle are the
    /// same places under the names older code uses.
    /// </summary>
    public enum FrameVerticalDock
    {
        Top,
        Center,
        Bottom,
        TOP = Top,
        CENTER = Center,
        Middle = Center,
        BOTTOM = Bottom,
    }
}

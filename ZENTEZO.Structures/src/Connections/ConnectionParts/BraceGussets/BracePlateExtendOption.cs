namespace ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets
{
    /// <summary>
    /// Values of BracePlateExtendOption as the code names them.
    /// </summary>
    public enum BracePlateExtendOption
    {
        halfframeweldlength,
        framethickness,
        undefined,
        brace_width_plus_radius,
        assumedplatewidth,
        halfassumedplatewidthandframeweldlength,
        frameweldlength_lineintersect,
        wp_frameweldlengt_howdylooklike,
    }
}

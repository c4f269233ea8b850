namespace Designer.EarthQuake.Braces.Tags
{
    /// <summary>
    /// The four places of a brace bay: left and right, top and bottom.
    /// </summary>
    public enum Tags
    {
        Sol_Ust,
        Sol_Alt,
        Sag_Ust,
        Sag_Alt
    }
}

namespace Designer.EarthQuake.Braces
{
    /// <summary>
    /// A rise of a brace bay: the lanes its left and right ends stand on.
    /// </summary>
    public class Rise
    {
        public int BLeftIndex { get; set; }
        public int BRightIndex { get; set; }
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
    /// <summary>
    /// Where a web plate sits on the column web: its offsets above and below, the height added
    /// to it, its thickness, and the depth and thickness of the web.
    /// </summary>
    public class WebPlateDock
    {
        public float TopOfset { get; set; }

        public float BottomOfset { get; set; }

        public float HeightAdd { get; set; }

        public float Thickness { get; set; }

        public float WebDepth { get; set; }

        public float WebThickness { get; set; }
    }
}

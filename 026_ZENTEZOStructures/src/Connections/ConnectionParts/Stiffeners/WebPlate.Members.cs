namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
    public partial class WebPlate
    {
        /// <summary>
        /// Where the plate sits on the web (a WebPlateDock).
        /// </summary>
        public object Dock { get; set; }

        /// <summary>
        /// The plate's thickness as its dock gives it.
        /// </summary>
        float _platesize;

        /// <summary>
        /// A new plate sits on the web with no offsets.
        /// </summary>
        void DefaultSetup()
        {
            Dock = new WebPlateDock();
        }
    }
}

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
        /// A plate on the column's web where the beam meets it.
        /// </summary>
        public WebPlate(StructureElements.Frames.Frame column, StructureElements.Frames.Frame beam) : this(column, beam, new WebPlateDock())
        {
        }

        /// <summary>
        /// The column's stiffeners in line with the beam's top and bottom flanges (at their mid
        /// planes, as thick as they are) on the plate's side of the web, made by CreateStiffeners;
        /// at a haunch, then the one in line with its flange (CreateHaunchStiffener).
        /// </summary>
        public System.Collections.Generic.List<PartStiffener> Stiffeners { get; } = new System.Collections.Generic.List<PartStiffener>();

        public void CreateStiffeners()
        {
            Stiffeners.Clear();
            // Each on the plate's side of the web.
            foreach (var top in new[] { true, false })
                Stiffeners.Add(new PartStiffener().AtBeamFlange(Frame, _plateframe, top, IsLeft));
        }

        /// <summary>
        /// At the haunch under the beam, the column's stiffener in line with the haunch's flange
        /// (as thick as the beam's, its mid plane half that under the haunch's corner on the
        /// column): the one at the beam's bottom flange moved along the column to there.
        /// </summary>
        public PartStiffener CreateHaunchStiffener(Gussets.PartGussetTriangle haunch)
        {
            var stiffener = new PartStiffener().AtBeamFlange(Frame, _plateframe, false, IsLeft);
            var corner = haunch.Position + haunch.MainDirection * (haunch.Lean * haunch.Height) + haunch.TopDirection * haunch.Height;
            stiffener.Location += Frame.DirectionX * ((corner - stiffener.Location).Dot(Frame.DirectionX) + System.Math.Sign(haunch.TopDirection.Dot(Frame.DirectionX)) * stiffener.Thickness / 2);
            Stiffeners.Add(stiffener);
            return stiffener;
        }

        /// <summary>
        /// A new plate sits on the web with no offsets.
        /// </summary>
        void DefaultSetup()
        {
            Dock = new WebPlateDock();
        }
    }
}

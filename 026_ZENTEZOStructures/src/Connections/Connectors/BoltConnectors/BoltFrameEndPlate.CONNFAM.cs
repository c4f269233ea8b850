using System.Linq;
namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    // Members the end plate connections use on their bolts.
    public partial class BoltFrameEndPlate
    {
        /// <summary>
        /// Bolts made under the name through the end plate on the member.
        /// </summary>
        public BoltFrameEndPlate(string name, StructureElements.Frames.Frame frame, ConnectionParts.EndPlate.PartPlateFrameEndRectangle plate)
            : this(frame, plate)
        {
            Name = name;
        }

        public string Name { get; set; }

        /// <summary>
        /// Distance of the bolts from the column flange, and from the beam's mid flange.
        /// </summary>
        public double ColumnFlangeDistance { get; set; }

        public double BeamMidFlangeDistance { get; set; }

        public void SetColumnFlange(double distance)
        {
            ColumnFlangeDistance = distance;
        }

        public void SetBeamMidflanc(double distance)
        {
            BeamMidFlangeDistance = distance;
        }

        /// <summary>
        /// The bolts are laid out at the member's end section; they pass through the end plate,
        /// so they are taken along the member to the plate's mid plane.
        /// </summary>
        protected override void CreateInner()
        {
            base.CreateInner();
            MoveBoltsToPlate();
        }

        protected override void UpdateInner()
        {
            base.UpdateInner();
            MoveBoltsToPlate();
        }

        /// <summary>
        /// Depth of the haunch under the member's end: the group then bolts the haunch's flange,
        /// its bolts those of the member's bottom flange taken down by it.
        /// </summary>
        public double HaunchDepth { get; set; }

        private void MoveBoltsToPlate()
        {
            if (Plate1 == null || Frame == null)
                return;
            var plate = (ConnectionParts.BaseParts.PartPlate)Plate1;
            var down = new ZENTEZO.Graphics.Vector3d(0, 0, 0);
            if (HaunchDepth > 0)
            {
                AllBolts = AllBolts.Where(b => (b.Point - Frame.DrawEnd).Dot(Frame.DirectionZ) < 0).ToList();
                down = -Frame.DirectionZ * HaunchDepth;
            }
            // Each bolt along the member to the plate's mid plane (square to the member or not).
            foreach (var bolt in AllBolts)
                bolt.Point += down + Frame.DirectionX * ((plate.Position - bolt.Point - down).Dot(plate.Normal) / Frame.DirectionX.Dot(plate.Normal));
        }
    }
}

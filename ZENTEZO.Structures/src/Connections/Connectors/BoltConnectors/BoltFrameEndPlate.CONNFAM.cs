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

        /// <summary>
        /// Grip of the bolts: the plates they pass through and, where the plate stands on a
        /// member's face with no plate of its own beam behind it (one plate, or the other beam's
        /// on the member's far face), that member's wall: its web where the face is across its
        /// web, else its flange.
        /// </summary>
        public float Grip
        {
            get
            {
                var grip = (Plate1?.Thickness ?? 0) + (Plate2?.Thickness ?? 0);
                if (Plate1?.OnColumnFace is StructureElements.Frames.Frame member && (Plate2 == null || Plate2.ReferenceFrame != Plate1.ReferenceFrame))
                {
                    var normal = ((ConnectionParts.BaseParts.PartPlate)Plate1).Normal;
                    grip += (float)(member.Section is FrameSections.SingleSections.WideFlangeSection or DataBases.ArselorFlange && System.Math.Abs(normal.Dot(member.DirectionY.Normalize())) > 0.5 ? member.Section.tw : member.Section?.tfs ?? 0);
                }
                return grip;
            }
        }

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

using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

namespace ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates
{
    // Members the splice connections use on their plates.
    public partial class SplicePlate
    {
        /// <summary>
        /// A splice plate of the length, on the face plane, of the width, with the two edge
        /// distances of its bolts.
        /// </summary>
        public SplicePlate(double length, ZENTEZO.Graphics.PlaneD face, double width, int edge1, int edge2) : this()
        {
            B = (float)width;
            HLeftAndRight = (float)length;
            FacePlane = face;
            EdgeDistance1 = edge1;
            EdgeDistance2 = edge2;
        }

        public ZENTEZO.Graphics.PlaneD FacePlane { get; set; }

        public int EdgeDistance1 { get; set; }

        public int EdgeDistance2 { get; set; }

        /// <summary>
        /// The plate's settings, to be filled by the connection.
        /// </summary>
        public SplicePlateSettings Settings { get; private set; } = new SplicePlateSettings();

        public SplicePlateSettings SetPlate()
        {
            Settings = new SplicePlateSettings();
            return Settings;
        }

        /// <summary>
        /// A copy of the plate for the other side of the splice, in the given direction.
        /// </summary>
        public SplicePlate DublicatePlate(ColumnDirection direction)
        {
            var copy = new SplicePlate(frame1, frame2, Dock)
            {
                B = B,
                HLeft = HLeft,
                HRight = HRight,
                Thickness = Thickness,
            };
            copy.Settings = Settings;
            copy.DublicateDirection = direction;
            return copy;
        }

        public ColumnDirection DublicateDirection { get; set; }

        /// <summary>
        /// Lays the plate across the joint at the frame's connected end, on the face of the side
        /// (or on the face plane given): its length (HLeftAndRight) along the frame, half on each
        /// side of the end, B wide about the frame's axis, its back on the face.
        /// </summary>
        public void LayAcrossJoint(string name, StructureElements.Frames.Frame frame, Utility.ReferanceSide side, ZENTEZO.Graphics.PlaneD? face = null)
        {
            SetNamed(name, frame, side);
            NewPlane = face;
            Width = B;
            Height = HLeftAndRight;
            LengthOfsetLeft = -HLeftAndRight / 2;
        }

        /// <summary>
        /// Takes the thickness and material the user gave the other plate (the one this plate
        /// replaces on a rebuild), as the pipe splice's end plates do.
        /// </summary>
        public void SetToOtherDetail(SplicePlate other)
        {
            if (other == null)
                return;
            Thickness = other.Thickness;
            PlateMaterial = other.PlateMaterial;
        }

        /// <summary>
        /// The plate takes the sizes its settings hold.
        /// </summary>
        public void ApplySettings()
        {
            B = (float)Settings.Width.Value;
            HLeftAndRight = (float)Settings.Height.Value;
            Thickness = (float)Settings.Thickness.Value;
        }
    }

    /// <summary>
    /// Sizes and place of a splice plate.
    /// </summary>
    public class SplicePlateSettings
    {
        public PlateValue Height { get; } = new PlateValue();
        public PlateValue Width { get; } = new PlateValue();
        public PlateValue Thickness { get; } = new PlateValue();

        /// <summary>
        /// Plane of the plate, as the directions of its sides.
        /// </summary>
        public ConnectionDirection3D Plane { get; set; }

        public PlatePositions PlatePositions { get; } = new PlatePositions();

        /// <summary>
        /// Number of the anchor point the plate hangs on.
        /// </summary>
        public int AnchorNr { get; set; }
    }

    public class PlateValue
    {
        public double Value { get; set; }
    }
}

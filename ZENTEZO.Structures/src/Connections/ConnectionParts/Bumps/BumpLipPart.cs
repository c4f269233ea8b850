using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Bumps
{
    /// <summary>
    /// The lips bent down at a column's opposite faces: thickness, width (across the face),
    /// depth (down the column), and whether they are made.
    /// </summary>
    public class BumpLipFlip
    {
        public float Thickness { get; set; }
        public float Width { get; set; }
        public float LipDepth { get; set; }
        public bool IsChecked { get; set; }
    }

    /// <summary>
    /// A rectangle of the bump lip's top: thickness, height and width.
    /// </summary>
    public class BumpLipRectangle
    {
        public float Thickness { get; set; }
        public float Height { get; set; }
        public float Width { get; set; }
    }

    /// <summary>
    /// A bump lip plate over a column's top: its outside top rectangle laid on the work point
    /// (the top of the plate under it), and the lips at the column's opposite faces hanging
    /// down from there.
    /// </summary>
    public class BumpLipPart : PartPlate
    {
        public Vector3d WorkPoint { get; set; }

        public BumpLipFlip ColumnFlipsAtOpposite { get; } = new BumpLipFlip();

        public BumpLipRectangle TopFlipRectAtOutside { get; } = new BumpLipRectangle();

        public BumpLipRectangle TopFlipRectAtInside { get; } = new BumpLipRectangle();

        /// <summary>
        /// Names of the part's panels (its top and its two lips).
        /// </summary>
        public string[] PanelNames { get; private set; } = new string[0];

        public void PropertyPanelleri()
        {
            PanelNames = new[] { Name + ".Top", Name + ".Flip1", Name + ".Flip2" };
        }

        /// <summary>
        /// The two lips, when they are made.
        /// </summary>
        public override void SetPartsInner()
        {
            base.SetPartsInner();
            if (ColumnFlipsAtOpposite.IsChecked)
                for (var i = 1; i <= 2; i++)
                    SubParts.Add(new PartPlate { Name = PanelNames.ElementAtOrDefault(i) });
        }

        public void Refresh()
        {
            Update();
        }

        protected override void CreateInner()
        {
            var frame = ParentConnection?.ConnectionStructureElements.OfType<Frame>().FirstOrDefault();
            if (frame == null)
                return;
            var axis = frame.DirectionX;
            Thickness = TopFlipRectAtOutside.Thickness;
            Normal = axis;
            MainDirection = frame.DirectionZ;
            TopDirection = frame.DirectionY;
            Position = WorkPoint + axis * (Thickness / 2);
            SetPlatePoints(Rectangle(TopFlipRectAtOutside.Height, TopFlipRectAtOutside.Width));
            // The lips on the faces across the section's width, their outer faces outward.
            var side = 1;
            foreach (var lip in SubParts.OfType<PartPlate>())
            {
                lip.Thickness = ColumnFlipsAtOpposite.Thickness;
                lip.Normal = frame.DirectionY * side;
                lip.MainDirection = axis;
                lip.TopDirection = frame.DirectionZ;
                lip.Position = WorkPoint + frame.DirectionY * (side * (frame.Width / 2 + lip.Thickness / 2)) - axis * (ColumnFlipsAtOpposite.LipDepth / 2);
                lip.SetPlatePoints(Rectangle(ColumnFlipsAtOpposite.LipDepth, ColumnFlipsAtOpposite.Width));
                side = -side;
            }
        }

        protected override void UpdateInner()
        {
            CreateInner();
        }

        static Vector2d[] Rectangle(double length, double height)
        {
            return new[] { new Vector2d(-length / 2, -height / 2), new Vector2d(length / 2, -height / 2), new Vector2d(length / 2, height / 2), new Vector2d(-length / 2, height / 2) };
        }
    }
}

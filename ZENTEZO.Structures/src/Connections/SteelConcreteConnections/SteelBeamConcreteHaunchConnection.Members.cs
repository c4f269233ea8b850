using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.SteelConcreteConnections
{
    public partial class SteelBeamConcreteHaunchConnection
    {
        /// <summary>
        /// The plate on the concrete element's far face, which the top anchors reach.
        /// </summary>
        public PartPlateDuplicate backplate { get; set; }

        /// <summary>
        /// The plate on the concrete's face under the haunch's foot, which the bottom anchors hold.
        /// </summary>
        public PartPlateDuplicate PlateFooting { get; set; }

        /// <summary>
        /// The stiffener on the beam's top flange at the concrete.
        /// </summary>
        public StiffenerPlate StiffnerTop { get; set; }

        /// <summary>
        /// The layout of the shear bolts on the base plate.
        /// </summary>
        public ShearBoltLayout ShearBolt { get; } = new ShearBoltLayout();

        /// <summary>
        /// The joint's parts on the beam's end at the concrete, made once so the sizes SetDefaults
        /// and the editor give them stay on a rebuild: the beam's end plate and behind it the
        /// plate on the concrete's face (PlateBase), wider than the section by two anchor edge
        /// distances a side, as SteelBeamConcreteConnection1's; the haunch under the beam (a
        /// gusset in its web plane as long and as high as the beam is deep, and its sloping
        /// plate), standing on those plates; the footing plate, a copy of PlateBase on the
        /// concrete's face under the haunch's foot; the back plate, a copy of PlateBase on the
        /// concrete's far face; the top stiffener on the beam's top flange. The copies follow
        /// the base plate and the haunch on each rebuild.
        /// </summary>
        private void CreateParts()
        {
            var column = ConcreteElement.StructureElement as Frame;
            if (AnchorTop == null) AnchorTop = new Foundations.AnchorFoundBasePlateBox(20, 2, 2);
            if (EndPlate == null)
            {
                EndPlate = new PartPlateFrameEndRectangle("EndPlate", Beam, Utility.ReferanceSide.H2) { OnColumnFace = column };
                EndPlate.SetDefault(); EndPlate.Weld21.SetDefault();
                EndPlateConcrete = new PartPlateFrameEndRectangle("EndPlateConcrete", Beam, Utility.ReferanceSide.H2) { OnColumnFace = column };
                EndPlateConcrete.SetDefault();
                var e = (AnchorTop as Foundations.AnchorFoundBasePlateBox)?.EdgeDistance ?? 0;
                EndPlateConcrete.Lenght = (float)Beam.Height + 4 * e;
                EndPlateConcrete.Width = (float)Beam.Width + 4 * e;
                GussetTriangle = new PartGussetTriangle();
                GussetTriangleBottomPlate = new PartGussetTriangleBottom();
                StiffnerTop = new StiffenerPlate();
                StiffnerTop.Attach(Beam, null, column == null || column.DistanceToAxis(Beam.DrawStart) <= column.DistanceToAxis(Beam.DrawEnd));
            }
            Parts.Add(EndPlate); Parts.Add(EndPlateConcrete);
            PlateBase = EndPlateConcrete;
            if (column != null)
                GussetTriangle.LayHaunch(GussetTriangleBottomPlate, Beam, column, false, true, EndPlate.Thickness + EndPlateConcrete.Thickness);
            Parts.Add(GussetTriangle); Parts.Add(GussetTriangleBottomPlate); Parts.Add(StiffnerTop);
            if (PlateFooting == null)
            {
                PlateFooting = new PartPlateDuplicate(PlateBase, null, default);
                backplate = new PartPlateDuplicate(PlateBase, null, default);
            }
            // The footing plate's middle under the haunch's foot: half the beam's depth and the
            // haunch's height under the beam's axis, along the plate's main direction (up); the
            // back plate the concrete's depth and a plate's thickness behind the base plate.
            PlateFooting.Offset = new Vector3d(-(Beam.Height / 2 + GussetTriangle.Height), 0, 0);
            backplate.Offset = new Vector3d(0, 0, (column?.Height ?? ConcreteElement.GetH()) + PlateBase.Thickness);
            Parts.Add(PlateFooting); Parts.Add(backplate);
        }
    }

    /// <summary>
    /// The shear bolts on the joint's plate on the concrete (PlateBase), laid out as the anchors
    /// of a steel beam on concrete: rows along the plate's main direction (the beam's depth),
    /// the top row VerticalTopDistance under the plate's top edge and the rows
    /// FirstFirstRowDistance apart; the columns across it, the outer ones FirstColumnStart in
    /// from its side edges, the others evenly between them. The distances and the diameter are
    /// in metres (as SetDefaults gives them), the least length and the depth they go into the
    /// concrete too.
    /// </summary>
    public class ShearBoltLayout : Connectors.AnchorFoundBasePlate
    {
        public int Countrow { get => N1; set => N1 = value; }
        public int Countcolumn { get => N2; set => N2 = value; }
        public double Diameter { get; set; }
        public double FirstColumnStart { get; set; }
        public double VerticalTopDistance { get; set; }
        public double FirstFirstRowDistance { get; set; }
        public double Lmin { get; set; }
        public double Penetration { get; set; }

        /// <summary>
        /// The bolts' holes, d0: 2 mm wider than the bolt.
        /// </summary>
        public override float CutDiameter => (float)(Diameter * Foundations.WD.UFloat.m) + 2;

        protected override void CreateInner()
        {
            var plate = (ParentConnection as SteelBeamConcreteHaunchConnection)?.EndPlateConcrete;
            if (plate == null)
                return;
            PartPlate at = plate;
            Plates[0] = plate;
            var m = Foundations.WD.UFloat.m;
            // The bolts of their diameter and shortest length, from the plate into the concrete.
            Shape = new Connectors.AnchorBolts.AnchorShapes.AnchorShapeL { D = (float)(Diameter * m), L = (float)(Lmin * m) };
            var rowspacing = (float)(FirstFirstRowDistance * m);
            var across = plate.Width - 2 * (float)(FirstColumnStart * m);
            Distances1 = Enumerable.Repeat(rowspacing, System.Math.Max(Countrow - 1, 0)).ToArray();
            Distances2 = Countcolumn > 1 ? Enumerable.Repeat(across / (Countcolumn - 1), Countcolumn - 1).ToArray() : new float[0];
            Plane1 = new PlaneD(at.Position, at.MainDirection);
            Plane2 = new PlaneD(at.Position, at.TopDirection);
            Position = at.Position + at.MainDirection * (plate.Lenght / 2 - VerticalTopDistance * m - rowspacing * System.Math.Max(Countrow - 1, 0)) - at.TopDirection * (Countcolumn > 1 ? across / 2 : 0);
        }

        protected override void UpdateInner()
        {
            CreateInner();
        }

        /// <summary>
        /// A copy keeping the layout values.
        /// </summary>
        public override ConnectionElement CreateCopy()
        {
            var copy = (ShearBoltLayout)base.CreateCopy();
            (copy.Countrow, copy.Countcolumn, copy.Diameter, copy.FirstColumnStart) = (Countrow, Countcolumn, Diameter, FirstColumnStart);
            (copy.VerticalTopDistance, copy.FirstFirstRowDistance, copy.Lmin, copy.Penetration) = (VerticalTopDistance, FirstFirstRowDistance, Lmin, Penetration);
            return copy;
        }
    }

    public static class AncharableObjectReport
    {
        /// <summary>
        /// Adds the paragraph to the element's report; once: only where the element (a member of
        /// the model) does not hold it yet, as a joint rebuilt on it would add it again.
        /// </summary>
        public static void AddReportParagraph(this IAncharableObject element, string paragraph, bool once)
        {
            if (once && element.StructureElement?.ReportParagraphs.Contains(paragraph) == true)
                return;
            element.AddReportParagraph(paragraph);
        }
    }
}

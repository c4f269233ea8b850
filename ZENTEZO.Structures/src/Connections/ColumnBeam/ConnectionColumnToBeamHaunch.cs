/*
 * Builds a bolted haunched column-to-beam joint with a column web stiffener when the rule asks for
 * one, a beam end plate with its bolt group, and a top and a bottom haunch. Each haunch is a
 * triangular gusset and its bottom plate, butt-welded to the beam and the end plate. SetPartsInner
 * makes sure a rule exists and then calls the builders in a fixed order, because both haunch welds
 * list EndPlate. SetDefaults writes presets into a new rule once, but sets the plate sizes from
 * the column and beam sections on every call. SetConstraint checks those sizes and where the beam
 * meets the column.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Tools;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections.ColumnBeam;

using Point3D = ZENTEZO.Graphics.Vector3d;
using Plane = ZENTEZO.Structures.Connections.ColumnBeam.CoordinatePlane;
using Section = SectionDesigner.GeometricSection;
using WeldType = ZENTEZO.Structures.Connections.Connectors.Welds.WeldType;
namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    public partial class ConnectionColumnToBeamHaunch : ConnectionColumnToBeamMid
    {
        /// <summary>
        /// The ConnectionArt is made only when none exists yet, and its type is set to ColumnBeam
        /// either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionColumnToBeamHaunch()
        {
            if (ConnectionArt == null)
            {
                ConnectionArt = new ConnectionArt();
            }
            ConnectionArt.ArtType = ConnectionCategory.ColumnBeam;
        }

        public bool IsAlingBoltToFrame { get; set; } = true;
        public bool IsVisibleTopGusset { get; set; } = true;
        public bool IsVisibleBottomGusset { get; set; } = true;

        /// <summary>
        /// Each visibility flag drives both plates of its haunch (none before the parts are made).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void sethaunchvisible()
        {
            // When SetDefaults runs on a new joint, both triangles are still null and nothing is
            // set. The bottom plates need no check of their own, because each builder creates them
            // right after their triangle.
            if (GussetTriangle == null || GussetTriangle_Top == null)
                return;
            // The chained assignment writes one flag to both parts of a haunch, so the triangle
            // and its bottom plate are always shown or hidden together.
            GussetTriangle_Top.IsVisibleByConnector = GussetTriangleBottomPlate_Top.IsVisibleByConnector = IsVisibleTopGusset;
            GussetTriangle.IsVisibleByConnector = GussetTriangleBottomPlate.IsVisibleByConnector = IsVisibleBottomGusset;
        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
          

            // CreateConnection lays the parts out before it sets the defaults, and the parts read
            // the rule.
            if (ConnectionRule == null)
                SetDefaults();

            // Stiffener first, then the end plate the gussets are welded to, then top haunch, then
            // bottom haunch. The two haunches use separate gusset properties, so neither
            // overwrites the other.
            createstiffener();
            // This must come before both haunch builders, because each of them puts EndPlate into
            // its weld set.
            createEndPlate();
            CreateTopHaunch();
            CreateBottomHaunch();
            // This runs last so the flags reach the gussets just made; the call made from
            // SetDefaults found none on a first build.
            sethaunchvisible();
        }
        #region BottomHaunch
        //End Plate 0
        public PartPlateFrameEndRectangle EndPlate { get; set; } = null;
        //bolt
        public BoltFrameEndPlate BoltEndPlate { get; set; } = null;

        /// <summary>
        /// The beam's end plate, bolted to the column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void createEndPlate()
        {
            // When the base method returns null, no bolt group is made and EndPlate stays null for
            // the haunch welds.
            EndPlate = CreateRuleEndPlate("CBH.EndPlate");
            if (EndPlate == null)
                return;
            // The bolt group is tied to the beam and to this plate, so every build makes a new
            // group for the new plate.
            BoltEndPlate = new BoltFrameEndPlate("CBH.BoltEndPlate", Beam, EndPlate);
            AddConnectionElementsInner(BoltEndPlate);
        }

        //TriAngular Top Plate 1
        public PartGussetTriangle GussetTriangle { get; set; } = null;

        //TriAngular Top Bottom 2
        public PartGussetTriangleBottom GussetTriangleBottomPlate { get; set; } = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        void CreateBottomHaunch()
        {
            // Whether the joint is at the column's start is computed here and again in
            // CreateTopHaunch, from the same rule and column.
            bool isatStart = ConnectionRule.IsAtFrameStart(this, this.Column);
           

            // The third argument is false for this haunch and true in CreateTopHaunch, and it is
            // the only argument that differs between the two.
            GussetTriangle = new PartGussetTriangle(this, isatStart, false);

            GussetTriangleBottomPlate = new PartGussetTriangleBottom(this, isatStart, false);
            // SizeRuleHaunch sizes both plates of this haunch together from the rule, using the
            // same false flag the constructors were given.
            SizeRuleHaunch(GussetTriangle, GussetTriangleBottomPlate, false);

            // In a mirrored joint, both gussets' materials are mirrored against FrameArt.Section
            // before the weld is made.
            if (IsMirrored)
            {
                GussetTriangle.Material.Mirror(FrameArt.Section);
                GussetTriangleBottomPlate.Material.Mirror(FrameArt.Section);
            }

            // The weld set is the beam, the end plate and both bottom gussets. The gussets are repeated as
            // the attached parts, with the same parameters as the top haunch.
            var weldEndPlateTo = new Models.IContainModel[] { Beam, EndPlate, GussetTriangle, GussetTriangleBottomPlate };

            // The two numbers are the same in both haunch builders here and in the welded variant;
            // changing them in one place would leave the haunches welded differently.
            Welder.Weld(WeldType.Butt, 0.050, 0.00, weldEndPlateTo,
                               GussetTriangle, GussetTriangleBottomPlate);
           

        }
        #endregion
        #region TopHaunch
 //TriAngular Top Plate 2

        public PartGussetTriangle GussetTriangle_Top { get; set; } = null;

        //TriAngular Top Bottom 4
        public PartGussetTriangleBottom GussetTriangleBottomPlate_Top { get; set; } = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        void CreateTopHaunch()
        {
            // Recomputed rather than shared with CreateBottomHaunch; both calls read the same rule
            // and column, so the result matches.
            bool isatStart = ConnectionRule.IsAtFrameStart(this, this.Column);

            
            
          
            GussetTriangle_Top = new PartGussetTriangle(this, isatStart, true);

           
            GussetTriangleBottomPlate_Top = new PartGussetTriangleBottom(this, isatStart, true);
            // The flag true makes SizeRuleHaunch size these plates as the top haunch, to match the
            // constructors.
            SizeRuleHaunch(GussetTriangle_Top, GussetTriangleBottomPlate_Top, true);

            if (IsMirrored)
            {
                GussetTriangle_Top.Material.Mirror(FrameArt.Section);
                GussetTriangleBottomPlate_Top.Material.Mirror(FrameArt.Section);
            }

            // The weld set mirrors the bottom haunch's: the beam, the end plate and the two top
            // gussets.
            var weldEndPlateTo = new Models.IContainModel[] { Beam, EndPlate, GussetTriangle_Top, GussetTriangleBottomPlate_Top };

            Welder.Weld(WeldType.Butt, 0.050, 0.00, weldEndPlateTo,
                               GussetTriangle_Top, GussetTriangleBottomPlate_Top);
            

        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        void createstiffener()
        {
           
            // SetDefaults gives no preset for IsColumnWebStiffener, so whether a new joint gets a
            // stiffener depends on the default of ConnectionRule itself.
            if (ConnectionRule.IsColumnWebStiffener)
            {
                Stiffeners.CreateColumnStiffener(Column, Beam, ConnectionRule.ColumnWebStiffenerThickness, ConnectionRule.ColumnWebStiffenerHeight);
            }
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {

            // The connector is made only once, so a connector that already exists keeps its bolt
            // positioner.
            if (Connector == null)
            {
                // The seven positioner arguments are fixed presets for the rectangular bolt
                // layout.
                Connector = new FrameConnector
                {
                    Connection = this,
                    BoltPositioner = new RectangularBoltPositioner(15, 4, 80, 5, 200, 500, 45)
                };
            }
           
            // The presets are written only when the rule is new, so values that were edited later
            // survive the next calls.
            if (ConnectionRule == null)
            {
                ConnectionRule = new ConnectionRule(this);
                ConnectionRule.EndPlateThickness = 10;
                ConnectionRule.BeamEndPlateThickness = 10;
                ConnectionRule.ColumnEndPlateThickness = 10;
                ConnectionRule.ColumnEndPlateExtensionRight = 10;
                ConnectionRule.ColumnWebStiffenerHeight = 70;
                ConnectionRule.ColumnWebStiffenerThickness = 10;
                ConnectionRule.IsBeamEndPlateAdded = true;
                ConnectionRule.IsColumnEndPlateAdded = true;
                ConnectionRule.BottomHaunchAngle = 45;
                ConnectionRule.BoltEdgeDistanceBeam = 55;
                ConnectionRule.BoltEdgeDistance = 55;
                ConnectionRule.IsHaunchBottomWebLine = true;
                ConnectionRule.HaunchPlateThickness = 20;
            }
           
            // This runs on every call, even when the rule already exists, so the end plate width
            // is always reset to the column section's h.
            if (Column != null)
            {
                ConnectionRule.EndPlateWidth = Column.ActualSection.h;


            }
            if (Beam != null)
            {
                // End plate height and haunch plate sizes track the beam section (the end plate
                // covers the beam and its haunches over and under it); skipped while Beam is null.
                ConnectionRule.HaunchPlateHeight = Beam.ActualSection.h;
                // For example, with HaunchPlateHeight 300 and gamadepth() 300, the height is 300 +
                // 2 × 300 = 900.
                ConnectionRule.EndPlateHeight = Beam.ActualSection.gamadepth() + 2 * ConnectionRule.HaunchPlateHeight;
                ConnectionRule.HaunchPlateWidth = Beam.ActualSection.gamawidth();


            }
            // On a first build this does nothing, because there are no gussets yet; on later calls
            // it applies the flags again to the existing gussets.
            sethaunchvisible();

            // This is set on every call, outside the presets block, so it is true even on a rule
            // where it had been cleared.
            ConnectionRule.IsBeamStiffenerAdded = true;

        }
        /// <summary>
        /// Logs errors for end plate sizes that are zero or negative and stops if any are logged.
        /// Otherwise it places a beam point along the column and chooses which attention to report.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {

            // These are hard casts: a column or beam of another frame type throws
            // InvalidCastException here.
            SteelColumn column = (SteelColumn)Column;
            SteelBeam beam = (SteelBeam)Beam;
            if (ConnectionRule.EndPlateHeight <= 0)
                feedback.Error(this, "EndPlateHeight", "Height must be greter than 0");

            if (ConnectionRule.EndPlateWidth <= 0)
                feedback.Error(this, "EndPlateWidth", "Height must be greter than 0");

            // The geometry below is skipped once an error has been recorded for this joint.
            if (feedback.HasError(this)) return;

            CS cs = column.FrameCS;
            Section section = column.Section;
            double flangleThicknes = section.tf;
            // The column's design ends are moved by the flange thickness tf, the start against
            // cs.AxisX and the end along it, so the range tested below runs past both ends.
            Point3D start = column.StartDesign - (flangleThicknes) * cs.AxisX;
            Point3D end = column.EndDesign + (flangleThicknes) * cs.AxisX;

            // The beam vertex gets the beam start's Z before cs.Perpendicular is applied to it.
            Point3D point = beam.XVurtex(Plane.YZ, column.StartDesign);
            point.Z = beam.StartDesign.Z;
            point = cs.Perpendicular(Plane.ZY, start.BPoint(end, point), end);


            double distancePoint = start.BPoint(end, point);
            // Both ends count as outside the range. For example, with start and end 3000 apart, a
            // distance of 0, 3000 or more takes the colour branch and 1500 takes the plain one.
            if (distancePoint == 0 || distancePoint >= start.DistanceTo(end))
            {
                feedback.AttentionToColor(this, start);
            }
            else
            {
                feedback.Attention(this);
            }

        }
    }
    /// <summary>
    /// The bolted haunched corner joint (beam on the column's top), under the name its savers take.
    /// </summary>
    public class ConnectionHaunchCorner : ConnectionColumnToBeamHaunch { }
}

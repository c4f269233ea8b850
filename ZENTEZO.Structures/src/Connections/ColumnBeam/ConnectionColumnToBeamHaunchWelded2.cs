/*
 * Builds a welded haunched column-to-beam joint. It makes a column web stiffener when the rule
 * asks for one, a beam end plate from the rule with no bolt group, and a top and a bottom haunch,
 * each a triangular gusset and its bottom plate butt-welded to the beam and end plate.
 * SetPartsInner makes sure a rule exists and then builds in a fixed order, because the haunch
 * welds read EndPlate. SetDefaults writes presets into a new rule once and sets the plate sizes
 * from the sections on every call. SetConstraint checks the sizes and the beam's position on the
 * column.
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
    public partial class ConnectionColumnToBeamHaunchWelded2 : ConnectionColumnToBeamMid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionColumnToBeamHaunchWelded2()
        {
            // The ConnectionArt is created only when absent; its type is set to ColumnBeam every
            // time.
            if (ConnectionArt == null)
            {
                ConnectionArt = new ConnectionArt();
            }
            ConnectionArt.ArtType = ConnectionCategory.ColumnBeam;
        }

        
        /// <summary>
        /// This flag and the bottom one are read only by sethaunchvisible, so setting one has no
        /// effect until the next build or SetDefaults call.
        /// </summary>
        public bool IsVisibleTopGusset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]set;
        } = true;

        public bool IsVisibleBottomGusset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]set;
        } = true;

        /// <summary>
        /// Each visibility flag drives both plates of its haunch (none before the parts are made).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void sethaunchvisible()
        {
            // This returns early while the triangles do not exist, which is the case when
            // SetDefaults runs before any parts are made.
            if (GussetTriangle == null || GussetTriangle_Top == null)
                return;
            // Each flag goes to both plates of its haunch, so a haunch is never half shown.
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

            // Order is stiffener, then the end plate the gussets are welded to, then top haunch,
            // then bottom haunch. Each haunch fills its own pair of gusset properties, so neither
            // step overwrites the other's parts.
            createstiffener();
            // The plate is stored directly with no null check, and both haunch builders then read
            // it for their weld sets; unlike the bolted joint, no bolts are added.
            EndPlate = CreateRuleEndPlate("CBHW.EndPlate");
            CreateTopHaunch();
            CreateBottomHaunch();
            // This runs after both builders so the current flags reach the new gussets.
            sethaunchvisible();
        }

        //End Plate 0
        public PartPlateFrameEndRectangle EndPlate { get; set; } = null;
        //TriAngular Top Plate 1
        public PartGussetTriangle GussetTriangle { get; set; } = null;

        //TriAngular Top Bottom 2
        public PartGussetTriangleBottom GussetTriangleBottomPlate { get; set; } = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        void CreateBottomHaunch()
        {
            // The same value is computed again in CreateTopHaunch from the same rule and column.
            bool isatStart = ConnectionRule.IsAtFrameStart(this, this.Column);

          
            // The false argument selects this haunch; CreateTopHaunch passes true.
            GussetTriangle = new PartGussetTriangle(this, isatStart, false);

            GussetTriangleBottomPlate = new PartGussetTriangleBottom(this, isatStart, false);
            // Both plates are sized together from the rule, using the same false flag.
            SizeRuleHaunch(GussetTriangle, GussetTriangleBottomPlate, false);


            // In a mirrored joint, each gusset's material is mirrored against FrameArt.Section
            // before welding.
            if (IsMirrored)
            {
                GussetTriangle.Material.Mirror(FrameArt.Section);
                GussetTriangleBottomPlate.Material.Mirror(FrameArt.Section);
            }

            // The weld set holds the beam, the end plate and both bottom gussets. The gussets are passed
            // again as the parts the weld attaches, with the same weld parameters the top haunch
            // uses.
            var weldEndPlateTo = new Models.IContainModel[] { Beam, EndPlate, GussetTriangle, GussetTriangleBottomPlate };

            // The numbers here match CreateTopHaunch and the bolted variant; keep them equal if
            // the welds should stay alike.
            Welder.Weld(WeldType.Butt, 0.050, 0.00, weldEndPlateTo,
                               GussetTriangle, GussetTriangleBottomPlate);


        }
        //TriAngular Top Plate 2

        public PartGussetTriangle GussetTriangle_Top { get; set; } = null;
       

        //TriAngular Top Bottom 4
        public PartGussetTriangleBottom GussetTriangleBottomPlate_Top { get; set; } = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        void CreateTopHaunch()
        {
            // This is recomputed here, not shared with the bottom haunch.
            bool isatStart = ConnectionRule.IsAtFrameStart(this, this.Column);



          
            GussetTriangle_Top = new PartGussetTriangle(this, isatStart, true);


            GussetTriangleBottomPlate_Top = new PartGussetTriangleBottom(this, isatStart, true);
            // The flag true sizes these plates as the top haunch, to match their constructors.
            SizeRuleHaunch(GussetTriangle_Top, GussetTriangleBottomPlate_Top, true);


            if (IsMirrored)
            {
                GussetTriangle_Top.Material.Mirror(FrameArt.Section);
                GussetTriangleBottomPlate_Top.Material.Mirror(FrameArt.Section);
            }

            // Beam, end plate and the two top gussets, in the same order as the bottom haunch's
            // set.
            var weldEndPlateTo = new Models.IContainModel[] { Beam, EndPlate, GussetTriangle_Top, GussetTriangleBottomPlate_Top };

            Welder.Weld(WeldType.Butt, 0.050, 0.00, weldEndPlateTo,
                               GussetTriangle_Top, GussetTriangleBottomPlate_Top);


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void createstiffener()
        {

            // No preset is written for IsColumnWebStiffener, so a new joint follows
            // ConnectionRule's own default.
            if (ConnectionRule.IsColumnWebStiffener)
            {
                Stiffeners.CreateColumnStiffener(Column, Beam, ConnectionRule.ColumnWebStiffenerThickness, ConnectionRule.ColumnWebStiffenerHeight);
            }
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {

            if (Connector == null)
            {
                // The connector is made once, so an existing connector keeps its positioner. The
                // preset arguments are the same as in the bolted joint, although this joint adds
                // no bolts.
                Connector = new FrameConnector
                {
                    Connection = this,
                    BoltPositioner = new RectangularBoltPositioner(15, 4, 80, 5, 200, 500, 45)
                };
            }
        
            // The presets are written only when the rule is new, so later edits are kept.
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
            
            if (Column != null)
            {
                // This is reset from the column section's h on every call, even for an existing
                // rule.
                ConnectionRule.EndPlateWidth = Column.ActualSection.h;


            }
            if (Beam != null)
            {
                // End plate height and haunch plate sizes follow the beam section (the end plate
                // covers the beam and its haunches over and under it). They are skipped while
                // Beam is null.
                ConnectionRule.HaunchPlateHeight = Beam.ActualSection.h;
                // For example, with HaunchPlateHeight 250 and gamadepth() 250, the height is 250 +
                // 500 = 750.
                ConnectionRule.EndPlateHeight = Beam.ActualSection.gamadepth() + 2 * ConnectionRule.HaunchPlateHeight;
                ConnectionRule.HaunchPlateWidth = Beam.ActualSection.gamawidth();


            }
            // On a first build this does nothing because the gussets are null; later calls apply
            // the flags again.
            sethaunchvisible();

            // This is forced to true on every call, outside the presets block.
            ConnectionRule.IsBeamStiffenerAdded = true;

        }
        /// <summary>
        /// Logs size errors and stops if any are logged; otherwise it compares a beam point's
        /// distance along the column with the column's extended length.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {

            // These are hard casts, which throw InvalidCastException for other frame types.
            SteelColumn column = (SteelColumn)Column;
            SteelBeam beam = (SteelBeam)Beam;
            if (ConnectionRule.EndPlateHeight <= 0)
                feedback.Error(this, "EndPlateHeight", "Height must be greter than 0");

            if (ConnectionRule.EndPlateWidth <= 0)
                feedback.Error(this, "EndPlateWidth", "Height must be greter than 0");

            // Once an error is recorded, the geometry below is skipped.
            if (feedback.HasError(this)) return;

            CS cs = column.FrameCS;
            Section section = column.Section;
            double flangleThicknes = section.tf;
            // The start and end are moved by tf in opposite directions along cs.AxisX, widening
            // the tested range at both ends.
            Point3D start = column.StartDesign - (flangleThicknes) * cs.AxisX;
            Point3D end = column.EndDesign + (flangleThicknes) * cs.AxisX;

            // The vertex is taken at the column start and then given the beam start's Z before
            // cs.Perpendicular is applied.
            Point3D point = beam.XVurtex(Plane.YZ, column.StartDesign);
            point.Z = beam.StartDesign.Z;
           
            point = cs.Perpendicular(Plane.ZY, start.BPoint(end, point), end);


            double distancePoint = start.BPoint(end, point);
            // For example, with an extended length of 4000, a distance of 0 or 4000 or more gives
            // the colour marker at start, and 2000 gives a plain attention.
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
}

using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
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
    /// <summary>
    /// Column-to-beam joint with column end plate, beam bottom plate and bolts, and the column web
    /// stiffeners at the beam's flanges.
    /// </summary>
    public partial class ConnectionColumnToBeam2 : ConnectionColumnToBeamMid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionColumnToBeam2()
        {
            if (ConnectionArt == null)
            {
                ConnectionArt = new ConnectionArt();
            }
            ConnectionArt.ArtType = ConnectionCategory.ColumnBeam;
        }
   
       
      
        //End Plate
        public PartPlateFrameEndRectangle BeamBottomPlate { get; set; } = null;
        //End Plate2
        public PartPlateFrameEndRectangle ColumnEndPlate { get; set; } = null;
        //bolt
        public BoltFrameEndPlate BoltEndPlate { get; set; } = null;





        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            // CreateConnection lays the parts out before it sets the defaults, and the stiffener
            // reads the rule.
            if (ConnectionRule == null)
                SetDefaults();

            createstiffener();
            createEndPlates();
        }

        /// <summary>
        /// The beam's plate, welded to the beam's end, and the column's plate it is bolted
        /// against, welded to the column; each of its own thickness in the rule, both of the
        /// rule's width and height where the rule gives them, else of the end plate's defaults
        /// on the beam, which the rule then holds; the column's plate stands on the beam's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void createEndPlates()
        {
            PartPlateFrameEndRectangle plate(string name, double thickness)
            {
                var p = OnColumnFace(new PartPlateFrameEndRectangle(name, Beam, Utility.ReferanceSide.H2));
                AddConnectionElementsInner(p);
                p.SetDefault();
                if (thickness > 0) p.Thickness = (float)thickness;
                if (ConnectionRule.EndPlateWidth > 0) p.Width = (float)ConnectionRule.EndPlateWidth;
                if (ConnectionRule.EndPlateHeight > 0) p.Lenght = (float)ConnectionRule.EndPlateHeight;
                return p;
            }
            BeamBottomPlate = plate("CB2.BeamBottomPlate", ConnectionRule.BeamEndPlateThickness);
            BeamBottomPlate.Weld21.SetDefault();
            ColumnEndPlate = plate("CB2.ColumnEndPlate", ConnectionRule.ColumnEndPlateThickness);
            Welder.Weld(WeldType.Single, 0, 0, new Models.IContainModel[] { Column }, ColumnEndPlate);
            ConnectionRule.BeamEndPlateThickness = BeamBottomPlate.Thickness;
            ConnectionRule.ColumnEndPlateThickness = ColumnEndPlate.Thickness;
            ConnectionRule.EndPlateWidth = BeamBottomPlate.Width;
            ConnectionRule.EndPlateHeight = BeamBottomPlate.Lenght;
            BoltEndPlate = new BoltFrameEndPlate("CB2.BoltEndPlate", Beam, BeamBottomPlate);
            AddConnectionElementsInner(BoltEndPlate);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void createstiffener()
        {
             // Always created, without the IsColumnWebStiffener check used by the haunch joints.
             Stiffeners.CreateColumnStiffener(Column, Beam, ConnectionRule.ColumnWebStiffenerThickness, ConnectionRule.ColumnWebStiffenerHeight);
            
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {

            SteelColumn column = (SteelColumn)Column;
            SteelBeam beam = (SteelBeam)Beam;
            // SetDefaults here never sets the plate sizes, so a value of zero or less left in the
            // rule fails these checks.
            if (ConnectionRule.EndPlateHeight <= 0)
                feedback.Error(this, "EndPlateHeight", "Height must be greter than 0");

            if (ConnectionRule.EndPlateWidth <= 0)
                feedback.Error(this, "EndPlateWidth", "Height must be greter than 0");

            // Return before geometry once a size error is recorded.
            if (feedback.HasError(this)) return;

            CS cs = column.FrameCS;
            Section section = column.Section;
            double flangleThicknes = section.tf;
            // Widen the span by flange thickness tf at both ends along AxisX.
            Point3D start = column.StartDesign - (flangleThicknes) * cs.AxisX;
            Point3D end = column.EndDesign + (flangleThicknes) * cs.AxisX;

            Point3D point = beam.XVurtex(Plane.YZ, column.StartDesign);
            point.Z = beam.StartDesign.Z;
            // Project the beam point at the column start perpendicular onto the widened column
            // line.
            point = cs.Perpendicular(Plane.ZY, start.BPoint(end, point), end);


            double distancePoint = start.BPoint(end, point);
            // A distance of 0, or one at or past the span length, means the beam misses the
            // column. That case is flagged and coloured at the start.
            if (distancePoint == 0 || distancePoint >= start.DistanceTo(end))
            {
                feedback.AttentionToColor(this, start);
            }
            else
            {
                feedback.Attention(this);
            }

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {

            if (Connector == null)
            {
                Connector = new FrameConnector
                {
                    Connection = this,
                };
            }
           
            // The rule is created with no presets: its plates' sizes are those of the plates
            // made (createEndPlates).
            if (ConnectionRule == null)
            {
                ConnectionRule = new ConnectionRule(this);
              
            }
           


        }
    }
}

/*
 * Multi-beam column joint that, like the other multi-beam joints, builds only a column web
 * stiffener across all beams. SetDefaults adds just a connector and leaves the rule to the
 * fallback in CreateConnection. SetConstraint logs errors for non-positive end plate sizes or a
 * missing beam and stops if any are logged. Otherwise it uses only the first beam to choose
 * between a colour marker and a plain attention.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Tools;
using System.Linq;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections.ColumnBeam;

using Point3D = ZENTEZO.Graphics.Vector3d;
using Plane = ZENTEZO.Structures.Connections.ColumnBeam.CoordinatePlane;
using Section = SectionDesigner.GeometricSection;

namespace ZENTEZO.Structures.Connections.ColumnBeam
{
    public partial class ConnectionColumnToBeamMulti2 : ConnectionColumnToBeamMid2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConnectionColumnToBeamMulti2()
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

            // The stiffener is the only part built; the rule it reads is set by CreateConnection
            // before SetParts.
            createstiffener();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void createstiffener()
        {
            // All beams in the array are passed in one call.
            Stiffeners.CreateColumnStiffener(Column, Beam, ConnectionRule.ColumnWebStiffenerThickness, ConnectionRule.ColumnWebStiffenerHeight);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {

            // No cast is needed, because Column is already typed as SteelColumn in the base class.
            SteelColumn column = Column;
            // A null Beam and an empty array both give null here, and the check below turns that
            // into an error; any beam after the first is not checked.
            SteelBeam beam = Beam?.FirstOrDefault();
            if (ConnectionRule.EndPlateHeight <= 0)
                feedback.Error(this, "EndPlateHeight", "Height must be greter than 0");

            if (ConnectionRule.EndPlateWidth <= 0)
                feedback.Error(this, "EndPlateWidth", "Height must be greter than 0");

            if (beam == null)
                feedback.Error(this, "Beam", "At least one beam is required");

            // Stop before geometry when a plate size is invalid or no beam is present.
            if (feedback.HasError(this)) return;

            CS cs = column.FrameCS;
            Section section = column.Section;
            double flangleThicknes = section.tf;
            // The ends are moved by the flange thickness tf, the start against cs.AxisX and the
            // end along it.
            Point3D start = column.StartDesign - (flangleThicknes) * cs.AxisX;
            Point3D end = column.EndDesign + (flangleThicknes) * cs.AxisX;

            // Only the first beam's vertex is used, given the beam start's Z before
            // cs.Perpendicular is applied.
            Point3D point = beam.XVurtex(Plane.YZ, column.StartDesign);
            point.Z = beam.StartDesign.Z;

            point = cs.Perpendicular(Plane.ZY, start.BPoint(end, point), end);


            double distancePoint = start.BPoint(end, point);
            // For example, with start and end 3500 apart, a distance of 0 or 3500 or more gives
            // the colour marker at start, and 1000 gives a plain attention.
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
            

        }
    }
}

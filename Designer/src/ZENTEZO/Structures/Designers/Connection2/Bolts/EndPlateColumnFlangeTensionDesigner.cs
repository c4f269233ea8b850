/*
 * Holds the inputs for a connection in which one rectangular end plate on a beam is bolted to a
 * column flange. The inputs are the column and beam frames, the plate, the bolt array, a weld, the
 * value B and the working axis. Calculate produces the same EndplateColumnFlangeResult type as the
 * two-plate designer. Its rotational stiffness helper takes column-side components as well: web
 * panel in shear, web in compression, web in transverse tension and a flange T-stub, alongside the
 * end-plate T-stub.
 */
using Designer.Steel.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltModeling;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Designers.Connection2.ComponentModelEC;


using ZENTEZO.Numerics;
namespace ZENTEZO.Structures.Designers.Connection2.Bolts
{
    public class EndPlateColumnFlangeTensionDesigner
    {
        public CalculateAxis Axis;

        /// <summary>
        /// This field has no access modifier, so C# makes it private.
        /// </summary>
        WeldBase endPlateWeldValue;

        private Frame columnValue;
        private Frame beamValue;
        /// <summary>
        /// Like the weld field, this has no access modifier and is therefore private.
        /// </summary>
        PartPlateFrameEndRectangle endPlateValue;
        private BoltLinear[] boltValue;
        private double bValue;

        public WeldBase EndPlateWeld
        {
            get;
            set;
        }

        public Frame Column
        {
            get;
            set;
        }

        public Frame Beam
        {
            get;
            set;
        }

        public PartPlateFrameEndRectangle EndPlate
        {
            get;
            set;
        }

        public BoltLinear[] Bolt
        {
            get;
            set;
        }


        public double B
        {
            get;
            set;

        }

        /// <summary>
        /// The parameter B hides the property B inside this constructor, so assigning the property
        /// needs this.B.
        /// </summary>
        public EndPlateColumnFlangeTensionDesigner(Frame mainflangeframe, Frame subframe, PartPlateFrameEndRectangle plate, BoltLinear[] bolt, double B, CalculateAxis axis, WeldBase endplateweld)
        {
            
        }
        public Designer.Steel.Connections.ComponentMethods.EndplateColumnFlangeResult Calculate()
        {
            
            return null;
        }



        private StiffnessClassification ClassifyJoints(double Sj, Frame beam, bool bracinsystme)
        {
            
            return default;
        }
        private double CalculateMomentCapacity(double[] forces, double[] hler)
        {

            return 0;
        }


        /// <summary>
        /// Each of the five component arguments is a separate ComponentModelEC type, so callers
        /// must build every column-side and plate-side component before calling.
        /// </summary>
        private double CalculateRotationalStiffness(ComponentModelEC.ColumnWebPanelInShear columnpanelshear, ComponentModelEC.ColumnWebInCompression columnwenincompression, ComponentModelEC.ColumnWebInInTransverseTension columnwebintension, ComponentModelEC.ColumnFlangeTStub columnflangeinbending, ComponentModelEC.EndPlateTSub endplateinbending, double[] forces, double[] h)
        {

            return 0;
        }



    }
}

/*
 * Holds the inputs for a connection in which two frames are joined through two rectangular end
 * plates. The inputs are the frames, the plates, the bolt array, a weld, the value B and the
 * working axis. Calculate produces an EndplateColumnFlangeResult from the
 * Designer.Steel.Connections.ComponentMethods namespace. Its private helpers work with a
 * StiffnessClassification for a stiffness value and beam, with paired double arrays, and with two
 * end-plate T-stub components.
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
    public class DoubleEndPlateConnectionDesigner
    {
        public CalculateAxis Axis;

        private WeldBase endPlateWeldValue;

        public Frame Frame1;
        public Frame Frame2;
        public PartPlateFrameEndRectangle EndPlate1;

        public PartPlateFrameEndRectangle EndPlate2;

        private BoltLinear[] boltValue;
        private double bValue;

        public WeldBase EndPlateWeld 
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
        /// Inside this constructor the parameter B hides the property B, so the property can only
        /// be reached as this.B.
        /// </summary>
        public DoubleEndPlateConnectionDesigner(Frame frame1, Frame frame2, PartPlateFrameEndRectangle plate1, PartPlateFrameEndRectangle plate2, BoltLinear[] bolt, double B, CalculateAxis axis, WeldBase endplateweld)
        {

            
        }
        public Designer.Steel.Connections.ComponentMethods.EndplateColumnFlangeResult Calculate()
        {
           

            return null;
        }



        /// <summary>
        /// The return type is a StiffnessClassification, so callers receive one of that type's
        /// values.
        /// </summary>
        private StiffnessClassification ClassifyJoints(double Sj, Frame beam, bool bracinsystme)
        {
            
            return default;
        }
        private double CalculateMomentCapacity(double[] forces, double[] hler)
        {

            return 0;
        }





        /// <summary>
        /// Both component arguments share the EndPlateTSub type, unlike the column-flange designer,
        /// whose stiffness helper also takes column-side components.
        /// </summary>
        private double CalculateRotationalStiffness(ComponentModelEC.EndPlateTSub columnflangeinbending, ComponentModelEC.EndPlateTSub endplateinbending, double[] forces, double[] h)
        {

            return 0;
        }





    }
}

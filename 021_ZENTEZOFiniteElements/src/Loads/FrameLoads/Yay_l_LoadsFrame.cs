using ZENTEZO.FiniteElements.Groups;
using CoreApi;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.Loads.FrameLoads
{
    /// <summary>
    /// Distributed load on a frame member, given by two values (LoadValue1, LoadValue2) at two
    /// distances along the member.
    /// </summary>
    public partial class YayılıLoadsFrame : FrameLoad
    {
        public LoadType LoadType { get; set; }

        public YayılıLoadDirection Direction { get; set; }

        public double LoadValue1 { get; set; }

        public double LoadValue2 { get; set; }

        internal YayılıLoadsFrame()
        { }

        /// <summary>
        /// The pattern and add type reach the base; the tip and direction arguments are not stored
        /// by this constructor.
        /// </summary>
        public YayılıLoadsFrame(LoadCaseStatic pattern, LoadType tip, YayılıLoadDirection direction, LoadAddType addtype)
            :base(pattern, addtype)
        {

        }

        public float LoadDistance1 { get; set; }

        public float LoadDistance2 { get; set; }

        private void ControlDistance()
        {
        }

        public LoadDistanceType DistType { get; set; }

        public float LoadDistRelative1
        {
            get
            {
                return 0;
            }

        }

        public float LoadDistRelative2
        {
            get
            {
                return 0;
            }

        }

        internal override ZENTEZO.Numerics.LinearAlgebra.Vector CalculateLoadsOnPoint(FrameFE frame, double DistanceFromStartpoint)
        {
            return null;
        }

        internal override double[] GetCriticalRelativeDistance(double relativeadım)
        {
            return null;
        }

        /// <summary>
        /// A global load is routed whole to a single axis slot picked by Direction; the other two
        /// slots of each end get zero.
        /// </summary>
        internal void SplitGlobalLoadToLocalLoad(FrameFE frame, double load1, double load2, out double axis1value1, out double axis2value1, out double axis3value1, out double axis1value2, out double axis2value2, out double axis3value2)
        {
            // Example: Direction Y with load1 = 5 and load2 = 8 gives axis2value1 = 5 and
            // axis2value2 = 8, and every other output is 0.
            axis1value1 = this.Direction == YayılıLoadDirection.X ? load1 : 0;
            axis2value1 = this.Direction == YayılıLoadDirection.Y ? load1 : 0;
            axis3value1 = this.Direction == YayılıLoadDirection.Z ? load1 : 0;
            axis1value2 = this.Direction == YayılıLoadDirection.X ? load2 : 0;
            axis2value2 = this.Direction == YayılıLoadDirection.Y ? load2 : 0;
            axis3value2 = this.Direction == YayılıLoadDirection.Z ? load2 : 0;


        }
        private ZENTEZO.Numerics.LinearAlgebra.Vector CalculateLoadsOnPointAxis1(FrameFE frame, double DistanceFromStartpoint, double load1, double load2)
        {
            return null;
        }

        private ZENTEZO.Numerics.LinearAlgebra.Vector CalculateLoadsOnPointAxis2(FrameFE frame, double DistanceFromStartpoint, double load1, double load2)
        {
            return null;
        }

        private ZENTEZO.Numerics.LinearAlgebra.Vector CalculateLoadsOnPointAxis3(FrameFE frame, double DistanceFromStartpoint, double load1, double load2)
        {
            return null;
        }

        public double GetMidLoad(double load1, double load2, double startreletive, double endrelative, double middistance)
        {
            return 0;
        }

        private void CalculateTrapezLoadAreaAndCenter(double load1, double load2,
            double startdistance, double enddistance, double middistance, out double area, out double centerdistancetostart)
        {
            area = 0;
            centerdistancetostart = 0;
        }

        internal override void SplitLoadToFrames(FrameFE frameel, double mainframelength, double framestartrel, double frameendrel, double scale = 1)
        {
        }

        internal override void SplitLoadToFrames(FrameGroup framegrup)
        {
        }

        private double interpole(double relativedistancevalue)
        {
            return 0f;
        }

        /// <summary>
        /// Fills res with this load's contribution on the frame, in local axes.
        /// </summary>
        internal override void CalculateLoadLocal(FrameFE frame, ZENTEZO.Numerics.LinearAlgebra.Vector res)
        {
            // Global loads are first split per axis; otherwise LoadValue1 and LoadValue2 are
            // passed unchanged to all three local-axis routines.
            if (this.CoordinateSystem == GlobalStructureLocal.Global)
            {
                CalculateGlobalaxis(frame, res, this.LoadValue1, this.LoadValue2);
            }
            else
            {
                CalculateLocalAxis1(frame, res, this.LoadValue1, this.LoadValue2);
                CalculateLocalAxis2(frame, res, this.LoadValue1, this.LoadValue2);
                CalculateLocalAxis3(frame, res, this.LoadValue1, this.LoadValue2);
            }

        }

        /// <summary>
        /// Each local-axis routine gets only its own pair of end values, so at most one of the
        /// three receives non-zero values.
        /// </summary>
        private void CalculateGlobalaxis(FrameFE frame, ZENTEZO.Numerics.LinearAlgebra.Vector res, double loadvalue1, double loadvalue2)
        {

            double axi1value1;
            double axis2value1;
            double axis3value1;
            double axis1value2;
            double axis2value2;
            double axis3value2;
            // The split must run first, because its outputs are the inputs of the three calls that
            // follow.
            SplitGlobalLoadToLocalLoad(frame, loadvalue1, loadvalue2, out axi1value1, out axis2value1, out axis3value1, out axis1value2, out axis2value2, out axis3value2);
            CalculateLocalAxis1(frame, res, axi1value1, axis1value2);
            CalculateLocalAxis2(frame, res, axis2value1, axis2value2);
            CalculateLocalAxis3(frame, res, axis3value1, axis3value2);
        }

        private void CalculateLocalAxis1(FrameFE frame, ZENTEZO.Numerics.LinearAlgebra.Vector loads, double loadvalue1, double loadvalue2)
        {

        }

        private void CalculateLocalAxis2(FrameFE frame, ZENTEZO.Numerics.LinearAlgebra.Vector loads, double loadvalue1, double loadvalue2)
        {

        }

        private void CalculateLocalAxis3(FrameFE frame, ZENTEZO.Numerics.LinearAlgebra.Vector loads, double loadvalue1, double loadvalue2)
        {

        }

        /// <summary>
        /// Nullable R1 to R4 let a caller leave an end restraint value unset instead of passing a
        /// number.
        /// </summary>
        public static void CalculatePointForce(double I0, double A0, double I1, double A1, double n, double EE, double G,
            double q1, double q2, double l1, double l2, double L, double? R1, double? R2, double? R3, double? R4, out double Ta, out double Tb, out double Ma, out double Mb)
        {
            Ta = 0;
            Tb = 0;
            Ma = 0;
            Mb = 0;
        }

        public static void CalculatePointNormalForce(double A0, double A1, double EE,
         double n1, double n2, double l1, double l2, double L, double? R1, double? R2, out double Na, out double Nb)
        {
            Na = 0;
            Nb = 0;
        }

        public static void CalculateMomentForce(double I0, double A0, double I1, double A1, double n, double EE, double G,double m1, double m2, 
            double l1, double l2, double L, double? R1, double? R2, double? R3, double? R4, out double Ta, out double Tb, out double Ma, out double Mb)
        {
            Ta = 0;
            Tb = 0;
            Ma = 0;
            Mb = 0;
        }

        public static void CalculateMomentBurulmaForce(double I0, double I1, double G, double m1, double m2, 
            double l1, double l2, double L, double? R1, double? R2, out double Ma, out double Mb)
        {
         
            Ma = 0;
            Mb = 0;

        }

        /// <summary>
        /// The four outputs are assigned on every call, so callers can read them right away.
        /// </summary>
        public static void set_release(double I0, double I1, double EE, double? R1, double? R2, double? R3, double? R4,
            out double a1, out double a2, out double a3, out double a4)
        {
            a1 = 0;
            a2 = 0;
            a3 = 0;
            a4 = 0;
        }

        public override Load CreateCopy(double scale)
        {
            return null;
        }

        public override string ToString()
        {
            return null;
        }

    }

}

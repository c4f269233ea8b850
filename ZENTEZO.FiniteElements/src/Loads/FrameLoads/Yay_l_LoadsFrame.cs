/*
 * Distributed force or moment on a frame element, with a value at each end of a loaded part set by
 * two distances, either fractions of the length or real lengths. GetLocalPiece turns it into a
 * six-slot local piece, forces in slots 0-2 and moments in 3-5, splitting a global direction onto
 * the element's local axes through SplitGlobalLoadToLocalLoad. CalculateLoadsOnPoint reads that
 * piece at one distance, and CalculateLoadLocal hands per-axis pieces to frame.AddFixedEndForces.
 * SplitLoadToFrames cuts a load given along a frame group into new relative loads on the elements
 * it covers.
 */
using System;
using System.Linq;
using ZENTEZO.FiniteElements.Groups;
using CoreApi;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.Loads.FrameLoads
{
    public partial class YayılıLoadsFrame : FrameLoad
    {
        /// <summary>
        /// Moment puts the values on the moment slots 3-5 of a piece; any other type uses the force
        /// slots 0-2.
        /// </summary>
        public LoadType LoadType { get; set; }

        /// <summary>
        /// Local1 to Local3 pick a local axis when CoordinateSystem is Local; otherwise
        /// GlobalDirection maps this to a global unit vector.
        /// </summary>
        public YayılıLoadDirection Direction { get; set; }

        /// <summary>
        /// In SplitLoadToFrames this value sits at the smaller of the two distances, whichever
        /// order they are stored in.
        /// </summary>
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
            // Stored here so GetLocalPiece and the loads made by CreateCopy and SplitLoadToFrames
            // carry the same type and direction.
            LoadType = tip;
            Direction = direction;
        }

        /// <summary>
        /// Fraction of the length when DistType is Relatif, otherwise a real distance from the
        /// first node; the two distances may be given in either order.
        /// </summary>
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
            // Intensity (local, per length) at the distance; zero outside the loaded part.
            var piece = GetLocalPiece(frame);
            // A distance before Start or after End gives the zero six-slot vector; when
            // GetDistances leaves Start above End, for example absolute distances 6 and 7 on a
            // 5-long element, every distance gives zero.
            var q = DistanceFromStartpoint < piece.Start || DistanceFromStartpoint > piece.End ? new double[6] : piece.At(DistanceFromStartpoint);
            return new ZENTEZO.Numerics.LinearAlgebra.Vector(q);
        }

        internal override double[] GetCriticalRelativeDistance(double relativeadım)
        {
            // Only relative distances are reported; for real distances the array is empty, and the
            // step argument is not read.
            return DistType == LoadDistanceType.Relatif ? new double[] { LoadDistance1, LoadDistance2 } : new double[0];
        }

        /// <summary>
        /// A global load split onto the element's local axes: the direction (X, Y, Z; Gravity is
        /// -Z) seen in local axes; a projected load is given per length of the element projected
        /// square to its direction.
        /// </summary>
        internal void SplitGlobalLoadToLocalLoad(FrameFE frame, double load1, double load2, out double axis1value1, out double axis2value1, out double axis3value1, out double axis1value2, out double axis2value2, out double axis3value2)
        {
            var d = GlobalDirection(Direction);
            var axes = frame.LocalAxes();
            var local = new double[3];
            // Each row of the axes matrix is dotted with d, giving d's component along local axis
            // i.
            for (int i = 0; i < 3; i++) local[i] = axes[i, 0] * d.X + axes[i, 1] * d.Y + axes[i, 2] * d.Z;
            double scale = 1;
            // A projected value is per length seen square to the load, so it is scaled by sqrt(1 -
            // local[0]^2), the sine between load and local axis 1 for unit vectors; Math.Max keeps
            // rounding from giving NaN. Example: local axis 1 at (0.7071, 0, 0.7071) under
            // GravityProjected 10 gives local[0] = -0.7071, scale 0.7071, axis-1 value -5.
            if (Direction == YayılıLoadDirection.XProjected || Direction == YayılıLoadDirection.YProjected || Direction == YayılıLoadDirection.ZProjected || Direction == YayılıLoadDirection.GravityProjected)
                scale = Math.Sqrt(Math.Max(0, 1 - local[0] * local[0]));
            // Both end values get the same components and scale, so their ratio is kept on each
            // axis.
            axis1value1 = load1 * local[0] * scale;
            axis2value1 = load1 * local[1] * scale;
            axis3value1 = load1 * local[2] * scale;
            axis1value2 = load2 * local[0] * scale;
            axis2value2 = load2 * local[1] * scale;
            axis3value2 = load2 * local[2] * scale;
        }

        internal static ZENTEZO.Graphics.Vector3d GlobalDirection(YayılıLoadDirection direction)
        {
            // Any value not listed, Gravity and GravityProjected among them, gives -Z.
            switch (direction)
            {
                case YayılıLoadDirection.X:
                case YayılıLoadDirection.XProjected: return new ZENTEZO.Graphics.Vector3d(1, 0, 0);
                case YayılıLoadDirection.Y:
                case YayılıLoadDirection.YProjected: return new ZENTEZO.Graphics.Vector3d(0, 1, 0);
                case YayılıLoadDirection.Z:
                case YayılıLoadDirection.ZProjected: return new ZENTEZO.Graphics.Vector3d(0, 0, 1);
                default: return new ZENTEZO.Graphics.Vector3d(0, 0, -1);
            }
        }

        /// <summary>
        /// Start and end of the loaded part, in real distances from the element's first node.
        /// </summary>
        void GetDistances(FrameFE frame, out double start, out double end)
        {
            // Relative distances are scaled by the length, then both ends are clamped to 0..L in
            // order of size. Example: L = 5 with relative 0.8 and 0.2 gives start 1 and end 4;
            // absolute 3 and 7 gives 3 and 5.
            double L = frame.Length, scale = DistType == LoadDistanceType.Relatif ? L : 1;
            start = Math.Max(0, Math.Min(LoadDistance1, LoadDistance2) * scale);
            end = Math.Min(L, Math.Max(LoadDistance1, LoadDistance2) * scale);
        }

        /// <summary>
        /// The load as a local piece of one component (axis 0-2; a moment load takes the moment
        /// component about that axis).
        /// </summary>
        FrameLoadPiece CreatePiece(FrameFE frame, int axis, double value1, double value2)
        {
            GetDistances(frame, out double start, out double end);
            var piece = new FrameLoadPiece { Start = start, End = end };
            // Slot index: a moment about the second local axis (axis 1) uses slot 4.
            int c = axis + (LoadType == LoadType.Moment ? 3 : 0);
            piece.Q1[c] = value1;
            piece.Q2[c] = value2;
            return piece;
        }

        internal override FrameLoadPiece GetLocalPiece(FrameFE frame)
        {
            // CreatePiece supplies the clamped start and end with zero values; the needed slots
            // are set below.
            var piece = CreatePiece(frame, 0, 0, 0);
            int m = LoadType == LoadType.Moment ? 3 : 0;
            if (CoordinateSystem == GlobalStructureLocal.Local)
            {
                int axis = Direction == YayılıLoadDirection.Local1 ? 0 : Direction == YayılıLoadDirection.Local2 ? 1 : 2;
                piece.Q1[axis + m] = LoadValue1;
                piece.Q2[axis + m] = LoadValue2;
                return piece;
            }
            // A global load writes all three axis slots of its type at once; array elements can be
            // passed as out arguments.
            SplitGlobalLoadToLocalLoad(frame, LoadValue1, LoadValue2, out piece.Q1[m], out piece.Q1[m + 1], out piece.Q1[m + 2], out piece.Q2[m], out piece.Q2[m + 1], out piece.Q2[m + 2]);
            return piece;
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
            // The part of the load over the element, which runs from framestartrel to frameendrel of the
            // main frame (real distances in the main frame's units), given on the element relative
            // to it.
            double rel(float d) => DistType == LoadDistanceType.Relatif ? d : d / mainframelength;
            // rel turns both distances into fractions of the main frame, the same measure as
            // framestartrel and frameendrel, which the group overload passes as fractions of the
            // total length.
            double a = rel(LoadDistance1), b = rel(LoadDistance2);
            if (b < a) { var t = a; a = b; b = t; }
            double start = Math.Max(a, framestartrel), end = Math.Min(b, frameendrel);
            // No overlap with this element, or a zero-length element, adds nothing; this also
            // keeps the division by the element's span below from being by zero.
            if (end <= start) return;
            // Linear interpolation between LoadValue1 at a and LoadValue2 at b; a zero-length load
            // keeps LoadValue1.
            double value(double r) => b > a ? LoadValue1 + (LoadValue2 - LoadValue1) * (r - a) / (b - a) : LoadValue1;
            // Example: main length 10, element covering 0.4 to 0.8, real load from 2 to 6 with
            // values 10 to 20: a = 0.2, b = 0.6, overlap 0.4 to 0.6, values 15 and 20, placed on
            // the element from 0 to 0.5.
            frameel.AddLoad(new YayılıLoadsFrame(LoadPattern, LoadType, Direction, LoadAddType)
            {
                DistType = LoadDistanceType.Relatif,
                LoadDistance1 = (float)((start - framestartrel) / (frameendrel - framestartrel)),
                LoadDistance2 = (float)((end - framestartrel) / (frameendrel - framestartrel)),
                LoadValue1 = value(start) * scale,
                LoadValue2 = value(end) * scale,
            });
        }

        /// <summary>
        /// Puts the load, given along the whole group, on the group's elements: each takes the part
        /// over it (the elements in order, relative places by their lengths).
        /// </summary>
        internal override void SplitLoadToFrames(FrameGroup framegrup)
        {
            // Lengths are taken in Frames order, so each element's range starts where the previous
            // one ends. Example: lengths 3 and 2 give ranges 0 to 0.6 and 0.6 to 1; an empty group
            // runs no step.
            var lengths = framegrup.Frames.Select(f => f.Length).ToArray();
            double length = lengths.Sum(), start = 0;
            for (int i = 0; i < lengths.Length; i++)
            {
                SplitLoadToFrames(framegrup.Frames[i], length, start / length, (start + lengths[i]) / length);
                start += lengths[i];
            }
        }

        private double interpole(double relativedistancevalue)
        {
            return 0f;
        }

        internal override void CalculateLoadLocal(FrameFE frame, ZENTEZO.Numerics.LinearAlgebra.Vector res)
        {
            // Global loads are first split per axis; a local load goes to the routine of its axis.
            if (this.CoordinateSystem == GlobalStructureLocal.Global)
            {
                CalculateGlobalaxis(frame, res, this.LoadValue1, this.LoadValue2);
            }
            else if (Direction == YayılıLoadDirection.Local1)
            {
                CalculateLocalAxis1(frame, res, this.LoadValue1, this.LoadValue2);
            }
            else if (Direction == YayılıLoadDirection.Local2)
            {
                CalculateLocalAxis2(frame, res, this.LoadValue1, this.LoadValue2);
            }
            else
            {
                // Local3 and any other direction not matched above use the third local axis.
                CalculateLocalAxis3(frame, res, this.LoadValue1, this.LoadValue2);
            }

        }

        private void CalculateGlobalaxis(FrameFE frame, ZENTEZO.Numerics.LinearAlgebra.Vector res, double loadvalue1, double loadvalue2)
        {

            double axi1value1;
            double axis2value1;
            double axis3value1;
            double axis1value2;
            double axis2value2;
            double axis3value2;
            // The split gives start and end values per axis, and each axis routine below is handed
            // the same res vector.
            SplitGlobalLoadToLocalLoad(frame, loadvalue1, loadvalue2, out axi1value1, out axis2value1, out axis3value1, out axis1value2, out axis2value2, out axis3value2);
            CalculateLocalAxis1(frame, res, axi1value1, axis1value2);
            CalculateLocalAxis2(frame, res, axis2value1, axis2value2);
            CalculateLocalAxis3(frame, res, axis3value1, axis3value2);
        }

        private void CalculateLocalAxis1(FrameFE frame, ZENTEZO.Numerics.LinearAlgebra.Vector loads, double loadvalue1, double loadvalue2)
        {
            // CreatePiece adds 3 to the axis for a moment load, so these routines serve both force
            // and moment loads.
            frame.AddFixedEndForces(CreatePiece(frame, 0, loadvalue1, loadvalue2), loads);
        }

        private void CalculateLocalAxis2(FrameFE frame, ZENTEZO.Numerics.LinearAlgebra.Vector loads, double loadvalue1, double loadvalue2)
        {
            frame.AddFixedEndForces(CreatePiece(frame, 1, loadvalue1, loadvalue2), loads);
        }

        private void CalculateLocalAxis3(FrameFE frame, ZENTEZO.Numerics.LinearAlgebra.Vector loads, double loadvalue1, double loadvalue2)
        {
            frame.AddFixedEndForces(CreatePiece(frame, 2, loadvalue1, loadvalue2), loads);
        }

        /// <summary>
        /// Like the other static calculations below, all outputs are set to zero and the inputs are
        /// not read.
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
            // The copy keeps pattern, type, direction, add type and distances, and multiplies both
            // values by scale.
            return new YayılıLoadsFrame(LoadPattern, LoadType, Direction, LoadAddType)
            {
                DistType = DistType,
                LoadDistance1 = LoadDistance1,
                LoadDistance2 = LoadDistance2,
                LoadValue1 = LoadValue1 * scale,
                LoadValue2 = LoadValue2 * scale,
            };
        }

        public override string ToString()
        {
            // Type, direction, both values and both distances with DistType, so values 10 and 20
            // over relative 0.2 to 0.8 end as "10 - 20 (0.2 - 0.8 Relatif)".
            return LoadType + " " + Direction + " " + LoadValue1 + " - " + LoadValue2 + " (" + LoadDistance1 + " - " + LoadDistance2 + " " + DistType + ")";
        }

    }

}

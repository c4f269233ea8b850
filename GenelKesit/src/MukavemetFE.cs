/*
 * Nested types describe a mesh. KesitFE holds lists of Joint and Element, Element4 and Element9
 * derive from Element and are built from a Joint array, and static test methods return a DocBase
 * with out parameters. In the bodies shown, every method returns null, zero, default or true, and
 * every out parameter is set to zero or null. No call fills in any state, and constructors ignore
 * their arguments, so fields such as Joints, Elements, K and R stay null. Most methods carry
 * NoInlining, so the JIT keeps them as real calls.
 */
using System.Collections.Generic;
using nDocument;
using Genel;
using System.Runtime.CompilerServices;

namespace GenelKesit
{
    public class MukavemetFE
    {

        public class Joint
        {
            /// <summary>
            /// The getter always returns true, whatever state the joint is in.
            /// </summary>
            internal bool Tut { [MethodImpl(MethodImplOptions.NoInlining)] get { return true; } }
            /// <summary>
            /// None of these fields is assigned in the code shown, so the numbers stay 0 and
            /// Elements stays null.
            /// </summary>
            internal double PSI;
            internal int SerbNo;
            internal int SerbMes;
            internal int ElmSa;
            internal List<Element> Elements;
            /// <summary>
            /// The point p is ignored, so a new Joint keeps every field at its default value.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Joint(Vec2 p) { }

        }

        public abstract class Element
        {
            /// <summary>
            /// The getter returns null, so callers cannot index into Bnds without a null check.
            /// </summary>
            public Vec2[] Bnds { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
            /// <summary>
            /// The constructor does not store its argument, so J stays null unless a caller assigns
            /// it.
            /// </summary>
            public Joint[] J;
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected Element(Joint[] J) { }
            internal double[,] K;
            internal double[,] R;
            internal int NokSa;
            /// <summary>
            /// NodeNo is passed by ref but left unchanged, and both i and j come back as 0.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void ItoI2J2(ref int NodeNo, out int i, out int j) { i = 0; j = 0; }

            /// <summary>
            /// Returns 0 for any input. The same is true of dN_dξη1D and of the three
            /// two-dimensional N methods below.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double Nξη1D(double ξη, int i) { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double dN_dξη1D(double ξη, int i) { return 0; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double Nξη2D(double ξ, double η, int NodeNo) { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double dN_dξ2D(double ξ, double η, int NodeNo) { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double dN_dη2D(double ξ, double η, int NodeNo) { return 0; }

            /// <summary>
            /// XY and both dXY methods set every out value to 0.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void XY(double ξ, double η, out double x, out double y) { x = 0; y = 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void dXY_dξ(double ξ, double η, out double dx_dξ, out double dy_dξ) { dx_dξ = 0; dy_dξ = 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void dXY_dη(double ξ, double η, out double dx_dη, out double dy_dη) { dx_dη = 0; dy_dη = 0; }
            /// <summary>
            /// Returns 0 and also sets all four derivative outs to 0.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double detJ(double ξ, double η, out double dx_dξ, out double dy_dξ, out double dx_dη, out double dy_dη) { dx_dξ = 0; dy_dξ = 0; dx_dη = 0; dy_dη = 0; return 0; }
            /// <summary>
            /// Both dN_dx and dN_dy ignore their inputs and write 0 to their out value.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void dN_dx(double ξ, double η, int i, double dy_dη, double dy_dξ, double detJ, out double dN_dx) { dN_dx = 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void dN_dy(double ξ, double η, int i, double dx_dξ, double dx_dη, double detJ, out double dN_dy) { dN_dy = 0; }

        }

        /// <summary>
        /// Element9 only passes J on to the base constructor.
        /// </summary>
        internal class Element9 : Element
        {
            internal Element9(Joint[] J) : base(J) { }
        }

        internal class Element4 : Element
        {
            internal Element4(Joint[] J) : base(J) { }

            /// <summary>
            /// Sets the five out values to 0 and never writes to the Jac array the caller passes
            /// in.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void Jacobian(double ξ, double η, out double dxdξ, out double dxdη, out double dydξ, out double dydη, out double detJ, double[,] Jac)
            {
                dxdξ = 0;
                dxdη = 0;
                dydξ = 0;
                dydη = 0;
                detJ = 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double DetJacobian(double ξ, double η)
            {
                return 0;
            }

            /// <summary>
            /// N and the two private derivatives all return 0. dN_dξ takes only η and dN_dη takes
            /// only ξ.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static double N(int i, double ξ, double η) => 0;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static double dN_dξ(int i, double η) => 0;
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static double dN_dη(int i, double ξ) => 0;

            /// <summary>
            /// Both return 0 whatever detJ is, including a detJ of 0.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double dN_dx(int i, double ξ, double η, double detJ) => 0;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double dN_dy(int i, double ξ, double η, double detJ) => 0;

            /// <summary>
            /// X, Y and the four coordinate derivatives below all return 0.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double X(double ξ, double η) => 0;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double Y(double ξ, double η) => 0;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double dx_dξ(double η) => 0;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double dx_dη(double ξ) => 0;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double dy_dξ(double η) => 0;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal double dy_dη(double ξ) => 0;
        }

        public class KesitFE
        {
            /// <summary>
            /// Tol is static, so every KesitFE instance shares the single value 1e-05.
            /// </summary>
            internal static double Tol = 1e-05;

            /// <summary>
            /// Joints and Elements stay null until a caller assigns them, because nothing in the
            /// class creates them.
            /// </summary>
            public List<Joint> Joints;
            public List<Element> Elements;
            internal double It;
            internal double[,] PSI;
            

            /// <summary>
            /// Returns null for any v, so lookups never yield a Joint.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Joint Get(Vec2 v) { return null; }
            /// <summary>
            /// Both Add overloads return null and add nothing to Elements.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Element4 Add(Vec2 p0, Vec2 p1, Vec2 p2, Vec2 p3) { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Element9 Add(Vec2 p0, Vec2 p1, Vec2 p2, Vec2 p3, Vec2 p4, Vec2 p5, Vec2 p6, Vec2 p7, Vec2 p8) { return null; }
            /// <summary>
            /// Returns true without reading or changing any field.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool Run() { return true; }
            /// <summary>
            /// PSIBound returns 0, and ThoOrt below returns default(Vec2).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private double PSIBound(Joint jnt, List<Element> Elements) { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private Vec2 ThoOrt(Joint jnt, List<Element> Elements) { return default(Vec2); }
        }

        /// <summary>
        /// Takes the kesit and four bounds but has no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddElm(KesitFE kesit, double Alt, double Ust, double Sol, double Sag) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DocBase testDaire(double rX, double rY, double msh)
        {
            return null;
        }

        /// <summary>
        /// C# requires kesit to be assigned before the method returns, so it is set to null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DocBase testUcgen(double Yuk, int AdimSa, out KesitFE kesit)
        {
            kesit = null;
            return null;
        }

        /// <summary>
        /// Every out value is assigned, XAra and YAra to 0 and kesit to null, before the method
        /// returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DocBase testDortgen(double Gen, double Yuk, double msh, int KutuMshSa, int kesik, out double XAra, out double YAra, out KesitFE kesit)
        {
            XAra = 0;
            YAra = 0;
            kesit = null;
            return null;
        }


        /// <summary>
        /// Returns null for any dbase and kesit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static nDocument.DocObject.DrawBase DrawFE(DocBase dbase, KesitFE kesit) { return null; }

    }
}

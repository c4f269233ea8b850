/*
 * A link joins Node1 and Node2 as a 12-degree-of-freedom element (six per node). Its stiffness,
 * geometric matrix and local displacements come from GetFrame(), while this code supplies the
 * axes, the local-to-global rotation and the displacement indices. All links share one static
 * material and one static section, set once in the static constructor. Setting both end nodes
 * points the shared section's axes at this link's CalculateAxis result. CalculateAxis turns the
 * node positions and Angle into direction cosines, which ConvertStifnessLocalToGlobal and
 * GetStiffValues then use.
 */
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.FiniteElements.Springs;
using ZENTEZO.Numerics.LinearAlgebra;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.FiniteElements
{
    public partial class LinkFE : FiniteElement
    {
        internal bool Isused = true;
        /// <summary>
        /// Backing fields of Node1 and Node2.
        /// </summary>
        NodeFE ee, ef;
        LinkRelease release;
        internal double? penaltvalue = null;
        /// <summary>
        /// Static, so every link reads and updates this same section object.
        /// </summary>
        public static FrameSectionFE sec;
        static MaterialFE mat;
        public int LinkFeaNo;

        /// <summary>
        /// Runs once before the first link is made, so mat is already set when the instance
        /// constructor passes it to the base.
        /// </summary>
        static LinkFE()
        {
            // Also sets samenodetolerance to 1e-7.
            mat = MaterialFE.GetMaterial("A36");
            sec = FrameSectionFE.GetSection("ZENTEZO01050100");
            samenodetolerance = Math.Pow(10, -7);
        }
        public LinkFE():base(null, mat)
        {
        }
        /// <summary>
        /// Returns an empty string whatever issimple is.
        /// </summary>
        public override string GetObjectStringInfo(bool issimple)
        {
            return "";
        }
        public override BaseFeObject CreateCopy()
        {
            // PropertiesCopy fills the new link; Node1, Node2 and the other members are copied
            // only as far as it copies them.
            LinkFE Cop = new LinkFE();
            this.PropertiesCopy(Cop);
            return Cop;
        }
        public NodeFE Node1
        {
            get
            {
                return ee;
            }
            // The axes can only be computed once both ends exist, so the section is updated by
            // whichever setter completes the pair. Because sec is static, the last link to get
            // both nodes decides its axes.
            set
            {
                ee = value;
                if (ee != null && ef != null)
                {
                    sec.UpdateSelfAxises(this.CalculateAxis());
                }
            }
        }
        public NodeFE Node2
        {
            get
            {
                return ef;
            }
            set
            {
                ef = value;
                if (ee != null && ef != null)
                {
                    sec.UpdateSelfAxises(this.CalculateAxis());
                }
            }
        }
        /// <summary>
        /// Made on first read, so callers never get null from the getter unless null was set
        /// explicitly.
        /// </summary>
        public LinkRelease Release
        {
            get
            {
                if(release == null)
                {
                    release = new LinkRelease();
                }
                return release;
            }
            set
            {
                release = value;
            }
        }
        public override int[] GetDisplacementIndex()
        {
            // The degree-of-freedom numbers the solver gave Node1's and Node2's six directions.
            return Node1.index.Concat(Node2.index).ToArray();
        }
        public override void GetDisplacement(LoadCase loadcase, Vector disp, bool usestagedanalysis = true)
        {
            loadcase.GetDisplacment(this, GetDisplacementIndex(), disp, usestagedanalysis);
        }
        public LinkResults GetResults()
        {
            var k = new FiniteElements.Results.LinkResults(this);
            return k;
        }
        public override Vector GetLocalDisplacement(LoadCase loadcase, bool usestagedanalysis = true)
        {
            return GetFrame().GetLocalDisplacement(loadcase, usestagedanalysis);
        }
        public override Matrix GetGeometricMatris(LoadCase loadcase, double compressionscale = 1)
        {
            return GetFrame().GetGeometricMatris(loadcase, compressionscale);
        }
        /// <summary>
        /// A fresh 12 x 12 matrix with none of its entries set, so the link adds no mass of its
        /// own.
        /// </summary>
        public override Matrix GetMassMatrix()
        {
            var k = new Matrix(12);
            return k;
        }
        /// <summary>
        /// The frame is asked with bending scale 1, whatever framebendingscale the caller passes.
        /// </summary>
        public override Matrix GetStiffnesMatrix(LoadCaseBase loadcase, float framebendingscale)
        {
            return GetFrame().GetStiffnesMatrix(loadcase, 1);
        }
        /// <summary>
        /// As above, bendingsale is not passed on.
        /// </summary>
        public override Matrix GetStiffnesMatrixLocal(LoadCaseBase loadcase, float bendingsale = 1)
        {
            return GetFrame().GetStiffnesMatrixLocal(loadcase, 1);
        }
        /// <summary>
        /// Builds a 12 x 12 block-diagonal transform T that repeats the 3 x 3 cosines four times:
        /// translations and rotations of Node1, then of Node2. It returns Tᵀ·K·T. For example, row
        /// 4, column 3 of T gets cosines[1, 0].
        /// </summary>
        public override Matrix ConvertStifnessLocalToGlobal(Matrix localmatrix)
        {
            var transform = new Matrix(12);
            var cosines = CalculateAxis().Cosines;
            transform[0, 0] = transform[0 + 3 * 1, 0 + 3 * 1] = transform[0 + 3 * 2, 0 + 3 * 2] = transform[0 + 3 * 3, 0 + 3 * 3] = cosines[0, 0];
            transform[0, 1] = transform[0 + 3 * 1, 0 + 3 * 1 + 1] = transform[0 + 3 * 2, 0 + 3 * 2 + 1] = transform[0 + 3 * 3, 0 + 3 * 3 + 1] = cosines[0, 1];
            transform[0, 2] = transform[0 + 3 * 1, 0 + 3 * 1 + 2] = transform[0 + 3 * 2, 0 + 3 * 2 + 2] = transform[0 + 3 * 3, 0 + 3 * 3 + 2] = cosines[0, 2];
            transform[1, 0] = transform[1 + 3 * 1, 0 + 3 * 1] = transform[1 + 3 * 2, 0 + 3 * 2] = transform[1 + 3 * 3, 0 + 3 * 3] = cosines[1, 0];
            transform[1, 1] = transform[1 + 3 * 1, 0 + 3 * 1 + 1] = transform[1 + 3 * 2, 0 + 3 * 2 + 1] = transform[1 + 3 * 3, 0 + 3 * 3 + 1] = cosines[1, 1];
            transform[1, 2] = transform[1 + 3 * 1, 0 + 3 * 1 + 2] = transform[1 + 3 * 2, 0 + 3 * 2 + 2] = transform[1 + 3 * 3, 0 + 3 * 3 + 2] = cosines[1, 2];
            transform[2, 0] = transform[2 + 3 * 1, 0 + 3 * 1] = transform[2 + 3 * 2, 0 + 3 * 2] = transform[2 + 3 * 3, 0 + 3 * 3] = cosines[2, 0];
            transform[2, 1] = transform[2 + 3 * 1, 0 + 3 * 1 + 1] = transform[2 + 3 * 2, 0 + 3 * 2 + 1] = transform[2 + 3 * 3, 0 + 3 * 3 + 1] = cosines[2, 1];
            transform[2, 2] = transform[2 + 3 * 1, 0 + 3 * 1 + 2] = transform[2 + 3 * 2, 0 + 3 * 2 + 2] = transform[2 + 3 * 3, 0 + 3 * 3 + 2] = cosines[2, 2];
            var transformTransposed = Matrix.Transpose(transform);
            return transformTransposed * localmatrix * transform;
        }
        /// <summary>
        /// Euclidean distance between the nodes. For example, (0,0,0) to (3,0,4) gives 5.
        /// CalculateAxis divides by this value, so the nodes must not coincide.
        /// </summary>
        public double Getlength()
        {
            double hj1 = Node2.Position.X - Node1.Position.X;
            double hj2 = Node2.Position.Y - Node1.Position.Y;
            double hj3 = Node2.Position.Z - Node1.Position.Z;
            double hj = Math.Pow(hj1 * hj1 + hj2 * hj2 + hj3 * hj3, 0.5);
            return hj;
        }
        public FrameAxis CalculateAxis()
        {

            var angle = Angle;
            var node1 = this.Node1;
            var node2 = this.Node2;
            double lenght = this.Getlength();
            var _Cosines = new Matrix(new double[3, 3]);
            // Row 0 is the unit vector from Node1 to Node2. For (0,0,0) to (3,0,4) it is (0.6, 0,
            // 0.8).
            _Cosines[0, 0] = (node2.X - node1.X) / lenght;
            _Cosines[0, 1] = (node2.Y - node1.Y) / lenght;
            _Cosines[0, 2] = (node2.Z - node1.Z) / lenght;
            // Vertical links have no horizontal component to build row 1 from, so row 1 becomes
            // (0, -cz, 0). A link going straight up gets (0, -1, 0), and row 2 then works out to
            // (1, 0, 0).
            if (_Cosines[0, 0] == 0 && _Cosines[0, 1] == 0)
            {
                _Cosines[1, 0] = 0;
                _Cosines[1, 1] = -_Cosines[0, 2];
                _Cosines[1, 2] = 0;
            }
            else
            {
                // Row 1 is (-cx·cz, -cy·cz, cx²+cy²). For the (0.6, 0, 0.8) example this gives
                // (-0.48, 0, 0.36).
                var cosalfax1 = _Cosines[0, 0];
                var cosalfay1 = _Cosines[0, 1];
                var cosalfaz1 = _Cosines[0, 2];
                _Cosines[1, 0] = -cosalfax1 * cosalfaz1;
                _Cosines[1, 1] = -cosalfay1 * cosalfaz1;
                _Cosines[1, 2] = cosalfax1 * cosalfax1 + cosalfay1 * cosalfay1;
            }
            // Row 2 is the cross product of rows 0 and 1. In the example it is (0, -0.6, 0).
            _Cosines[2, 0] = _Cosines[0, 1] * _Cosines[1, 2] - _Cosines[0, 2] * _Cosines[1, 1];
            _Cosines[2, 1] = _Cosines[0, 2] * _Cosines[1, 0] - _Cosines[0, 0] * _Cosines[1, 2];
            _Cosines[2, 2] = _Cosines[0, 0] * _Cosines[1, 1] - _Cosines[0, 1] * _Cosines[1, 0];
            FrameAxis Eksen = new FrameAxis(_Cosines);
            double Ostx = _Cosines[0, 0];
            double Osty = _Cosines[0, 1];
            double Ostz = _Cosines[0, 2];
            double Oly = _Cosines[1, 0];
            double Olx = _Cosines[1, 1];
            double Olz = _Cosines[1, 2];
            double Osnx = _Cosines[2, 0];
            double Osny = _Cosines[2, 1];
            double Osnz = _Cosines[2, 2];
            // Angle rotates the axes. The matrix built from the first-pass cosines and cos/sin of
            // Angle replaces the Cosines that Eksen was made with.
            double cosA = Math.Cos(Angle);
            double sinA = Math.Sin(Angle);
            Matrix Mülq = new Matrix(new double[,]
            {
                { Ostx,  Ostz*sinA-Oly*cosA, Osnx*cosA-Ostz*sinA},
                { Osty,  Olx*cosA-Osnz*sinA,  Oly*sinA+Osnz*cosA},
                { Ostz,  Olz*cosA+Osny*sinA,  Ostx*sinA-Olz*cosA }
        });
            Eksen.Cosines = Mülq;
            return Eksen;
        }
        /// <summary>
        /// Writes into k with single-index assignments. Many indices are written several times and
        /// keep only their last assignment. For example, k[0] ends as E·A/length: with E = 200, A =
        /// 2 and length = 4 it is 100. k[5] ends as 8·E·I3/length from the section's y-arranged
        /// properties. The result is k.Data turned into a double array.
        /// </summary>
        public double[] GetStiffValues(double length)
        {
            var k = new Matrix(12);
            var E = mat.E;
            var axis = this.CalculateAxis();
            var G = mat.G;
            var A = sec.A;
            var arrA = sec.Arrangeaxisy(axis);
            // The section is shared, so SrArrangeaxisyekseni is reset to -1 after each Arrange
            // call.
            sec.SrArrangeaxisyekseni = -1;
            var Ax = sec.Arrangeaxisz(axis);
            sec.SrArrangeaxisyekseni = -1;
            k[0] = E * A / length;
            k[6] = -k[0];
            k[1] = 12 * E * Ax.I3 / (length * length * length);
            k[5] = 6 * E * Ax.I3 / (length * length);
            k[7] = -k[1];
            k[11] = k[5];
            k[13] = k[6] = -k[5];
            k[17] = k[7] = -k[1];
            k[2] = 12 * E * arrA.I2 / (length * length * length);
            k[4] = -6 * E * arrA.I2 / (length * length);
            k[8] = -k[2];
            k[10] = -k[4];
            k[12] = k[4];
            k[16] = k[8];
            k[3] = G * Ax.I1 / length;
            k[14] = -k[3];
            k[5] = 4 * E * arrA.I3 / length;
            k[11] = 2 * E * arrA.I3 / length;
            k[4] = 4 * E * Ax.I2 / length;
            k[10] = 2 * E * Ax.I2 / length;
            k[6] = -E * A / length;
            k[0] = E * A / length;
            k[9] = G * arrA.I1 / length;
            k[15] = -k[9];

            k[3] = G * Ax.I1 / length;
            k[14] = -k[3];
            k[1] = 12 * E * arrA.I3 / (length * length * length);
            k[5] = 6 * E * arrA.I3 / (length * length);
            k[7] = -k[1];
            k[11] = k[5];
            k[13] = k[6] = -k[5];
            k[17] = k[7] = -k[1];
            k[2] = 12 * E * Ax.I2 / (length * length * length);
            k[4] = -6 * E * Ax.I2 / (length * length);
            k[8] = -k[2];
            k[10] = -k[4];
            k[12] = k[4];
            k[16] = k[8];
            k[9] = G * Ax.I1 / length;
            k[15] = -k[9];


            k[5] = 4 * E * arrA.I3 / length + 2 * E * arrA.I3 / length;
            k[11] = 2 * E * arrA.I3 / length + 4 * E * arrA.I3 / length;
            k[4] = 2 * E * Ax.I2 / length + 4 * E * Ax.I2 / length;
            k[10] = 4 * E * Ax.I2 / length + 2 * E * Ax.I2 / length;
            k[5] = 2 * E * arrA.I3 / length + 4 * E * arrA.I3 / length;
            k[11] = 4 * E * arrA.I3 / length + 2 * E * arrA.I3 / length;
            k[4] = 2 * E * Ax.I2 / length + 4 * E * Ax.I2 / length;
            k[10] = 4 * E * Ax.I2 / length + 2 * E * Ax.I2 / length;
            k[5] = 4 * E * arrA.I3 / length + 4 * E * arrA.I3 / length;
            k[11] = 4 * E * arrA.I3 / length + 4 * E * arrA.I3 / length;
            k[4] = 4 * E * Ax.I2 / length + 4 * E * Ax.I2 / length;
            k[10] = 4 * E * Ax.I2 / length + 4 * E * Ax.I2 / length;
            k[7] = -PassValue(k[1] * length, 0);
            k[18] = -PassValue(-k[1] * length, 0);
            k[8] = k[2] * length;
            k[18] = PassValue(-k[2] * length, 0);
            k[7] = PassValue(-k[1] * length, 0);
            return k.Data.Cast<double>().ToArray();
        }
        /// <summary>
        /// Returns a unchanged; b is not read.
        /// </summary>
        double PassValue(double a, double b)
        {

            return a;
        }
        /// <summary>
        /// Node1, then Node2.
        /// </summary>
        public override NodeFE[] Nodes => new System.Collections.ObjectModel.ObservableCollection<NodeFE>() { Node1, Node2 }.ToArray();
    }
}

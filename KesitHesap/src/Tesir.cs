/*
 * Holds a six-component internal force set as floats in the order N, V2, V3, T, M2, M3. Each value
 * is reachable by index, by named property, or by the Tip enum position. Constructors copy or
 * convert their input into a fresh array. The arithmetic operators always build new instances and
 * leave their operands unchanged. ToString prints all six values rounded to two decimals.
 */
namespace KesitHesap
{
    using ZENTEZO.Graphics;
    using ZENTEZO.Numerics.LinearAlgebra;
    using Structures = ZENTEZO.Structures.StructureElements;
    using Genel;

    public class Tesir : ZENTEZO.Serialization.Savable
    {
        /// <summary>
        /// The indexer, named properties and operators assume at least six entries. The float[] and
        /// double[] constructors keep whatever length they receive, so shorter input makes those
        /// accesses throw IndexOutOfRangeException.
        /// </summary>
        internal float[] kuv;


        public Tesir()
        {
            kuv = new float[6];
        }

        public Tesir(float[] tesir6)
        {
            // Cloning keeps later changes to the caller's array from affecting this instance. A
            // null argument throws NullReferenceException.
            kuv = (float[])tesir6.Clone();
        }

        public Tesir(double[] tesir6)
        {
            // ConvertAll allocates a new array and narrows each value to float, so precision
            // beyond about seven significant digits is lost.
            kuv = System.Array.ConvertAll(tesir6, x => (float)x);
        }

        /// <summary>
        /// Covers the major-axis case, leaving V2, T and M3 at zero. For example, Tesir(10, 2, 5)
        /// gives N=10, V3=2, M2=5.
        /// </summary>
        public Tesir(double N, double V3_major, double M2_major) : this(N, 0, V3_major, 0, M2_major, 0)
        {
        }

        /// <summary>
        /// Parameter order matches the array positions, so the values pass straight into the
        /// double[] constructor.
        /// </summary>
        public Tesir(double N, double V2_minor, double V3_major, double T, double M2_major, double M3_minor)
            : this(new[] { N, V2_minor, V3_major, T, M2_major, M3_minor })
        {
        }

        public Tesir(Vector kuv) : this(kuv, 0)
        {
        }

        /// <summary>
        /// Reads six consecutive entries starting at offset, so the vector needs at least offset +
        /// 6 entries. For example, offset 6 reads entries 6 through 11.
        /// </summary>
        public Tesir(Vector kuv, int offset) : this()
        {
            for (int i = 0; i < 6; i++) this.kuv[i] = (float)kuv[offset + i];
        }

        /// <summary>
        /// Goes through the cloning constructor, so the copy does not share storage with the
        /// source.
        /// </summary>
        public Tesir(Tesir kuv) : this(kuv.kuv)
        {
        }

        public float this[int no]
        {
            get
            {
                return kuv[no];
            }
            set
            {
                kuv[no] = value;
            }
        }


        public float N
        {
            get
            {
                return kuv[0];
            }
            set
            {
                kuv[0] = value;
            }
        }
        public float V2
        {
            get
            {
                return kuv[1];
            }
            set
            {
                kuv[1] = value;
            }
        }
        public float V3
        {
            get
            {
                return kuv[2];
            }
            set
            {
                kuv[2] = value;
            }
        }
        public float T
        {
            get
            {
                return kuv[3];
            }
            set
            {
                kuv[3] = value;
            }
        }
        public float M2
        {
            get
            {
                return kuv[4];
            }
            set
            {
                kuv[4] = value;
            }
        }
        public float M3
        {
            get
            {
                return kuv[5];
            }
            set
            {
                kuv[5] = value;
            }
        }


        /// <summary>
        /// Member values 0 to 5 equal the array positions, so (int)Tip.M2 is 4 and indexes M2.
        /// </summary>
        public enum Tip : byte
        {
            N, V2, V3, T, M2, M3
        }



        public string N4(Bir b)
        {
            return null;
        }


        public string V24(Bir b)
        {
            return null;
        }


        public string V34(Bir b)
        {
            return null;
        }


        public string T4(Bir b)
        {
            return null;
        }


        public string M24(Bir b)
        {
            return null;
        }


        public string M34(Bir b)
        {
            return null;
        }


        public static Tesir operator -(Tesir v)
        {
            // Negation reuses scalar multiplication by -1 and returns a new object.
            return -1 * v;
        }


        public static Tesir operator -(Tesir A, Tesir B)
        {
            // Subtraction is built as A plus the negation of B, which allocates two new objects.
            return A + -B;
        }


        public static Tesir operator +(Tesir A, Tesir B)
        {
            var t = new Tesir();
            // Component-wise sum into a fresh instance. A null operand throws
            // NullReferenceException.
            for (int i = 0; i < 6; i++) t.kuv[i] = A.kuv[i] + B.kuv[i];
            return t;
        }


        public static Tesir operator *(double s, Tesir A)
        {
            var t = new Tesir();
            // Each product is computed in double and then narrowed to float. For example, 0.5
            // times N=3 gives N=1.5.
            for (int i = 0; i < 6; i++) t.kuv[i] = (float)(s * A.kuv[i]);
            return t;
        }

        public static Tesir operator *(Tesir A, double s)
        {
            return s * A;
        }


        public static Vec3[] CevirMat(Vector3d Mevcut1, Vector3d Mevcut2, Vector3d Mevcut3, Vector3d Yeni1, Vector3d Yeni2, Vector3d Yeni3)
        {
            return null;
        }


        public Tesir Cevir(Vec3[] CevirMat)
        {
            return null;
        }


        public Tesir Tasi(Vector3d TasiVek)
        {
            return null;
        }


        public static Tesir[] LCaseTesirBos()
        {
            return null;
        }


        public override string ToString()
        {
            // The "0.##" format rounds to two decimals, drops trailing zeros and uses the current
            // culture's separator. N=3.456 prints as N=3.46, and N=2 prints as N=2.
            return $"N={N:0.##} V2={V2:0.##} V3={V3:0.##} T={T:0.##} M2={M2:0.##} M3={M3:0.##}";
        }


        internal static float[,] StandartTranslate(Structures.Frames.Frame Col, Vector3d Glob1, Vector3d Glob2, Vector3d Glob3)
        {
            return null;
        }


        internal static float[,] StandartTranslate(Vector3d Local1, Vector3d Local2, Vector3d Local3, Vector3d Glob1, Vector3d Glob2, Vector3d Glob3)
        {
            return null;
        }


        internal Tesir Frame2Global(float[,] mat)
        {
            return null;
        }
    }
}

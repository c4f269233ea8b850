namespace KesitHesap
{
    using ZENTEZO.Graphics;
    using ZENTEZO.Numerics.LinearAlgebra;
    using Structures = ZENTEZO.Structures.StructureElements;
    using Genel;

    public class Tesir : ZENTEZO.Serialization.Savable
    {
        /// <summary>
        /// Forces are stored as float, and every accessor also returns float, so values passed in
        /// as double do not come back at double precision.
        /// </summary>
        internal float[] kuv;


        public Tesir()
        {
        }

        public Tesir(float[] tesir6)
        {
        }

        public Tesir(double[] tesir6)
        {
        }

        /// <summary>
        /// The three-force form follows the six-force constructor's naming, with V3 and M2 as the
        /// major-axis pair.
        /// </summary>
        public Tesir(double N, double V3_major, double M2_major)
        {
        }

        /// <summary>
        /// The argument order N, V2, V3, T, M2, M3 matches the Tip enum.
        /// </summary>
        public Tesir(double N, double V2_minor, double V3_major, double T, double M2_major, double M3_minor)
        {
        }

        public Tesir(Vector kuv)
        {
        }

        public Tesir(Vector kuv, int offset)
        {
        }

        public Tesir(Tesir kuv)
        {
        }

        public float this[int no]
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }


        public float N
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }
        public float V2
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }
        public float V3
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }
        public float T
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }
        public float M2
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }
        public float M3
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }


        /// <summary>
        /// Backed by byte, so the members take the values 0 to 5 in declared order, N=0 through
        /// M3=5.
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
            return null;
        }


        public static Tesir operator -(Tesir A, Tesir B)
        {
            return null;
        }


        public static Tesir operator +(Tesir A, Tesir B)
        {
            return null;
        }


        /// <summary>
        /// Both operand orders are declared because C# does not treat a user-defined * as
        /// commutative, so 2 * t and t * 2 each need their own overload.
        /// </summary>
        public static Tesir operator *(double s, Tesir A)
        {
            return null;
        }

        public static Tesir operator *(Tesir A, double s)
        {
            return null;
        }


        /// <summary>
        /// Takes two axis triads, Mevcut1..3 and Yeni1..3, and Cevir takes the Vec3[] this returns.
        /// </summary>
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
            return null;
        }


        /// <summary>
        /// This overload takes a Frame in place of the three local axes of the overload below, and
        /// its float[,] result is the type Frame2Global takes.
        /// </summary>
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

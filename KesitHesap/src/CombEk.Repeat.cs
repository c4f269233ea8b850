/*
 * LCaseTek is a load-case holder nested in CombEk whose overrides answer every result query with a
 * neutral value. The numeric Res overloads give 0 and the vector ones the default of their return
 * type. The Tesir overloads give null, as do Copy, Name, NesneKars and LoadDat, while the
 * array-filling Res and SaveDat leave their arguments untouched. Both solution flags report true,
 * YukDurumuUygun accepts any load case, and CaseType, Direction and SelfWeightFactor return their
 * type defaults. Every member carries NoInlining, so each call stays a real call into the
 * override.
 */
using System.Runtime.CompilerServices;
using Genel;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements.Loads.LoadCases;

namespace KesitHesap
{
    public class CombEk : CombEkYonetmelik
    {

        public class LCaseTek : LCaseHolder
        {
            /// <summary>
            /// Neither this overload nor the other Res overloads that take StrtGpUzak by reference
            /// ever write it, so the caller's variable keeps the value it passed in.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override float Res( Frame frm, ref float StrtGpUzak, float[] AllCases)
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override double Res( Frame frm, ref float StrtGpUzak, double[] AllCases)
            {
                return 0;
            }
            /// <summary>
            /// AddToResult is not written and AllCases is not read, so whatever the caller already
            /// accumulated in AddToResult stays as it was.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void Res(Frame frm, ref float StrtGpUzak, float[][] AllCases, float[] AddToResult)
            {
            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Vec2 Res( Frame frm, ref float StrtGpUzak, Vec2[] AllCases)
            {
                return default;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Vec3f Res( Frame frm, ref float StrtGpUzak, Vec3f[] AllCases)
            {
                return default;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Vec4 Res(Frame frm, ref float StrtGpUzak, Vec4[] AllCases)
            {
                return default;
            }              
               


            /// <summary>
            /// Any result point yields null, so a caller using the returned Tesir has to test it
            /// for null before dereferencing.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override Tesir Res(KesitKontrol.StaticResultOrganiser.ResultFrame.ResultPnt respnt)
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Tesir Res(Tesir[] AllCases, Frame frm, ref float StrtGpUzak)
            {
                return null;
            }

            
            /// <summary>
            /// Gives 0 for whichever Tesir.Tip component is requested, and the result point is not
            /// consulted.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override double Res(Tesir.Tip NVTM, KesitKontrol.StaticResultOrganiser.ResultFrame.ResultPnt respnt)
            {
                return 0;
            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override double Res(Tesir.Tip NVTM, Tesir[] AllLCase, Frame stafrm, ref float StrtGpUzak)
            {
               
               return 0;
            }


            /// <summary>
            /// Returns the default Vec2 for any pair of requested components; the three-component
            /// overloads below behave the same way with Vec3.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override Vec2 Res(Tesir.Tip NVTM_0, Tesir.Tip NVTM_1, KesitKontrol.StaticResultOrganiser.ResultFrame.ResultPnt respnt)
            {
                return default;
            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override Vec3 Res(Tesir.Tip NVTM_0, Tesir.Tip NVTM_1, Tesir.Tip NVTM_2, KesitKontrol.StaticResultOrganiser.ResultFrame.ResultPnt respnt)
            {
                return default;
            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Vec3 Res(Tesir.Tip NVTM_0, Tesir.Tip NVTM_1, Tesir.Tip NVTM_2, Tesir[] t, Frame stafrm, ref float StrtGpUzak)
            {
                return default;
            }

            /// <summary>
            /// Reports true whatever the state of the holder, and so does CatlamisCozum below.
            /// </summary>
            public override bool MafsalliCozum
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return true;
                }
            }

            public override bool CatlamisCozum
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return true;
                }
            }

            /// <summary>
            /// Accepts every load case, including null, because lc is never dereferenced.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool YukDurumuUygun(ZENTEZO.FiniteElements.Loads.LoadCases.LoadCase lc)
            {return true;
            }

            public override LoadCaseType CaseType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return default;
                }
            }

            public override CaseDirection Direction
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return default;
                }
            }

            public override float SelfWeightFactor
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {

                    return default;
                }
            }

            public override string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return null;
                }
            }

            public override object NesneKars
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return null;
                }
            }

            /// <summary>
            /// Returns null rather than a new holder, so a caller must not assume a copy was made.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override LCaseHolder Copy()
            {
                return null;
            }

            /// <summary>
            /// SaveDat writes no bytes and LoadDat reads none, so a stream written by one and read
            /// by the other stays aligned for this type.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void SaveDat(System.IO.BinaryWriter bw)
            {

            }
           
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static LCaseTek LoadDat(float version, System.IO.BinaryReader br)
            {
               return null;
            }

            /// <summary>
            /// The constructor keeps no reference to frm or lcase, and the displacement query
            /// returns null for any relative distance.
            /// </summary>
            public class LCaseTekFR : LCaseHolder.LCaseHolderFR
            {

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal LCaseTekFR(Frame frm, LCaseTek lcase)
                {
                }


                [MethodImpl(MethodImplOptions.NoInlining)]
                public override ZENTEZO.Numerics.LinearAlgebra.Vector CalculteDisplacementAtRelativeDistance(double relativedistance)
                {
                  return null;
                }          
            }
        }
    }
}

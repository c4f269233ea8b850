/*
 * Models reinforcement inside a section. A KesitDemir pairs a Demir with a shape of one or more
 * polylines (CokDemirSekil of TekDemirSekil), plus DemAd and DemAralik. It measures bar length by
 * summing the straight segments between consecutive points. KesitDemirArr and CokDemirSekil are
 * thin array wrappers with indexers, Length and Last. TekDemirSekil grows a point list by absolute
 * points or by steps from its last point, and KesitDemir2 adds an untyped Kaynak reference.
 */
using Genel;
using ZENTEZO.Serialization;
using System;
using System.Collections.Generic;

namespace Metraj
{
    /// <summary>
    /// Bir profil içerisindeki tüm donatıları tutar.
    /// </summary>
    public partial class KesitDemir : Savable
    {
        /// <summary>
        /// Attaches a byte tag Tip to a bar; neither value is checked.
        /// </summary>
        public class KesitDemirTipli
        {
            public KesitDemir Bar;
            public byte Tip;
            public KesitDemirTipli(KesitDemir Bar, byte Tip)
            {
                this.Bar = Bar;
                this.Tip = Tip;
            }
        }
        public class KesitDemirArr : Savable
        {
            public KesitDemir[] All;
            /// <summary>
            /// Keeps the given array itself, so writes through the indexer show in the caller's
            /// array too.
            /// </summary>
            public KesitDemirArr(KesitDemir[] All)
            {
                this.All = All;
            }
            /// <summary>
            /// Every slot starts null until set through the indexer.
            /// </summary>
            public KesitDemirArr(int cnt)
            {
                All = new KesitDemir[cnt];
            }
            public KesitDemir this[int No]
            {
                set
                {
                    All[No] = value;
                }
                get
                {
                    return All[No];
                }
            }
            public int Length
            {
                get
                {
                    return All.Length;
                }
            }
            /// <summary>
            /// Throws IndexOutOfRangeException when the array is empty.
            /// </summary>
            public KesitDemir Last
            {
                get
                {
                    return All[All.Length - 1];
                }
            }
            /// <summary>
            /// One element shows that element and none shows an empty string; more show the count,
            /// such as [3] Çok.
            /// </summary>
            public override string ToString()
            {
                if (All.Length == 1)
                {
                    return All[0].ToString();
                }
                else if (All.Length == 0)
                {
                    return "";
                }
                return "[" + All.Length + "] Çok";
            }
        }

        public partial class TekDemirSekil : Savable
        {
            /// <summary>
            /// The bar's bend points in order.
            /// </summary>
            List<Vec2> _Nodes;

            public TekDemirSekil()
            {
                _Nodes = new List<Vec2>();
            }
            /// <summary>
            /// Keeps the caller's list, so later Add and Append calls also grow that list.
            /// </summary>
            public TekDemirSekil(List<Vec2> Sekil)
            {
                _Nodes = Sekil;
            }
            public Vec2 Add(double X, double Y)
            {
                Vec2 val = new Vec2(X, Y);
                _Nodes.Add(val);
                return val;
            }
            public Vec2 Add(Vec2 val)
            {
                _Nodes.Add(val);
                return val;
            }
            /// <summary>
            /// Needs at least one node: from last (1, 2), AppendDelX(0.5) adds and returns (1.5,
            /// 2). AppendDelY steps along Y the same way.
            /// </summary>
            public Vec2 AppendDelX(double xval)
            {
                Vec2 val = Last;
                Vec2 newval = new Vec2(val.X + xval, val.Y);
                _Nodes.Add(newval);
                return newval;
            }
            public Vec2 AppendDelY(double yval)
            {
                Vec2 val = Last;
                Vec2 newval = new Vec2(val.X, val.Y + yval);
                _Nodes.Add(newval);
                return newval;
            }
            public Vec2 Last
            {
                get
                {
                    return _Nodes[_Nodes.Count - 1];
                }
            }
            public Vec2 this[int No]
            {
                get
                {
                    return _Nodes[No];
                }
                set
                {
                    _Nodes[No] = value;
                }
            }
            public int Count
            {
                get { return _Nodes.Count; }
            }
            /// <summary>
            /// Lets foreach walk the nodes in their stored order.
            /// </summary>
            public IEnumerator<Vec2> GetEnumerator()
            {
                return _Nodes.GetEnumerator();
            }
            public override string ToString()
            {
                if (_Nodes.Count == 1)
                {
                    return _Nodes[0].ToString();
                }
                else if (_Nodes.Count == 0)
                {
                    return "";
                }
                return "[" + _Nodes.Count + "] Tekli";
            }
        }

        public class CokDemirSekil : Savable
        {
            public TekDemirSekil[] DonSekil;
            /// <summary>
            /// Each slot gets an empty shape, so callers can index and Add at once; cnt 0 gives an
            /// empty array.
            /// </summary>
            public CokDemirSekil(int cnt)
            {
                this.DonSekil = new TekDemirSekil[cnt];
                for (int i = 0; i < cnt; i++) DonSekil[i] = new TekDemirSekil();
            }
            /// <summary>
            /// Wraps the given point list, kept as is, as the only polyline.
            /// </summary>
            public CokDemirSekil(List<Vec2> TekDemirSekil)
            {
                this.DonSekil = new TekDemirSekil[1];
                DonSekil[0] = new TekDemirSekil(TekDemirSekil);
            }
            public TekDemirSekil this[int No]
            {
                set
                {
                    DonSekil[No] = value;
                }
                get
                {
                    return DonSekil[No];
                }
            }
            public int Length
            {
                get
                {
                    return DonSekil.Length;
                }
            }
            public TekDemirSekil Last
            {
                get
                {
                    return DonSekil[DonSekil.Length - 1];
                }
            }
            public override string ToString()
            {
                if (DonSekil.Length == 1)
                {
                    return DonSekil[0].ToString();
                }
                else if (DonSekil.Length == 0)
                {
                    return "";
                }
                return "[" + DonSekil.Length + "] Çok";
            }
        }

        public Demir Demir;
        public byte DemAd;
        public CokDemirSekil DonSekil;
        public double DemAralik;
        
        /// <summary>
        /// Sums segment lengths inside each polyline but never joins the last point of one to the
        /// first of the next. Nodes (0,0), (3,0), (3,4) give 3 + 4 = 7, and a polyline with fewer
        /// than two nodes adds 0. DonSekil must be set.
        /// </summary>
        public double UzunTop()
        {
            double boy = 0;
            for (int i = 0; i < DonSekil.Length; i++)
            {
                for (int j = 0; j < DonSekil[i].Count; j++)
                {
                    if (j > 0)
                    {
                        boy += (DonSekil[i][j - 1] - DonSekil[i][j]).Length;
                    }
                }
            }
            return boy;
        }
        /// <summary>
        /// Gives one length per polyline in DonSekil order; their sum equals UzunTop.
        /// </summary>
        public double[] UzunParc()
        {
            double[] res = new double[DonSekil.Length];
            for (int ParNo = 0; ParNo < DonSekil.Length; ParNo++)
            {
                res[ParNo] = UzunParc(ParNo);
            }
            return res;
        }
        public double UzunParc(int ParNo)
        {
            double src = 0;
            for (int j = 0; j < DonSekil[ParNo].Count; j++)
            {
                if (j > 0)
                {
                    src += (DonSekil[ParNo][j - 1] - DonSekil[ParNo][j]).Length;
                }
            }
            return src;
        }
        /// <summary>
        /// Recomputes the UzunTop total and rounds it to three decimals, giving text such as Ø12
        /// =&gt; 7 m followed by a line with the shape text. A null Demir prints as nothing.
        /// </summary>
        public override string ToString()
        {
            double src = 0;
            for (int i = 0; i < DonSekil.Length; i++)
            {
                for (int j = 0; j < DonSekil[i].Count; j++)
                {
                    if (j > 0)
                    {
                        src += (DonSekil[i][j - 1] - DonSekil[i][j]).Length;
                    }
                }
            }
            return Demir + " => " + Math.Round(src, 3) + " m\n" +
                DonSekil.ToString();
        }
    }

    public class KesitDemir2 : KesitDemir
    {
        public object Kaynak;
        /// <summary>
        /// Sets no fields itself; any state comes from the base constructor or later assignment.
        /// </summary>
        public KesitDemir2()
        {
        }
    }
}

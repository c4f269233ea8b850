using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Genel;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using YapiCizim.Forms;


namespace YapiCizim
{
    public static partial class BirlesimCizim
    {
        /// <summary>
        /// Groups the structure's connections, merging groups that Ayni matches (the same shape),
        /// so that each group is drawn once with its count. Returns null as soon as mt reports
        /// cancellation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<BirlesimGrp> BirlesGrup(StrctDataHolder sdh, bool ClearKarsilasBilgi, MTProgress.Bilgi mt)
        {
            if (mt?.Iptal() == true) return null;
            // Distinct keeps a detail reached from several sources to a single group.
            List<DetailBase> BirlesimKutulari = sdh.Yapi.Connections.Distinct().ToList();
            List<BirlesimGrp> aa = BirlesimKutulari.Select(a => new BirlesimGrp(a)).ToList();

            List<BirlesimGrp> bb = new List<BirlesimGrp>();
            // The progress total is the starting count. It advances once per group taken off the
            // list, not per merged group.
            if (mt != null) mt.Final = aa.Count;
            while (true)
            {
                if (mt?.Iptal() == true) return null;

                if (aa.Count == 0) break;
                // Groups are taken from the end. The inner loop runs backwards so that RemoveAt(j)
                // never shifts an index still to be visited.
                BirlesimGrp ilk = aa.Last();
                aa.RemoveAt(aa.Count - 1);
                mt?.Advance(1);

                for (int j = aa.Count - 1; j >= 0; j--)
                {
                    if (ilk.Ayni(aa[j]))
                    {
                        ilk.hepsi.AddRange(aa[j].hepsi.Except(ilk.hepsi));
                        aa.RemoveAt(j);
                    }
                }

                bb.Add(ilk);
            }

            return bb;
        }

        internal class BirlesimGrp
        {
            internal List<DetailBase> hepsi;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal BirlesimGrp(DetailBase cnn)
            {
                hepsi = new List<DetailBase>() { cnn };
            }

            /// <summary>
            /// The same shape as the other group: their first connections congruent wherever they
            /// stand (their parts' outlines and holes, ShapeCongruentOption.Perimeter).
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool Ayni(BirlesimGrp ekle)
            {
                return hepsi[0].IsShapeCongruent(ekle.hepsi[0], ShapeCongruentOption.Perimeter);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString() => hepsi[0].ToString();
        }
    }


}

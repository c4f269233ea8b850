using System;
using System.Collections.Generic;
using System.Linq;
using Genel;

namespace nDrawing
{
    /// <summary>
    /// A member's capacities as its capacity text on a section-design drawing lists them: for
    /// each check i, the marker cret[i] standing in the text for its value, its name cretayr[i],
    /// its capacity val[i] and its demand in the drawing's units (crary[i]) and in m (craryam[i]).
    /// </summary>
    public interface IHedefCap
    {
        double[] val { get; }
        double[] crary { get; }
        double[] craryam { get; }
        string[] cret { get; }
        string[] cretayr { get; }
        /// <summary>
        /// The checks the member is used in; null when it is not listed as used.
        /// </summary>
        object Capacity_KullanimListesi { get; }
        /// <summary>
        /// The largest demand/capacity ratio (also in maxpct) and, when a ratio passes 1, the
        /// index of the first such check in olmrind (else that of the largest).
        /// </summary>
        double GetCapMaxRatio(out double maxpct, out int olmrind);
    }

    /// <summary>
    /// The capacities of one member (IHedefCap) held as given.
    /// </summary>
    public class HedefCap : IHedefCap
    {
        public double[] val { get; set; }
        public double[] crary { get; set; }
        public double[] craryam { get; set; }
        public string[] cret { get; set; }
        public string[] cretayr { get; set; }
        public object Capacity_KullanimListesi { get; set; }

        public double GetCapMaxRatio(out double maxpct, out int olmrind)
        {
            double[] oran = crary.Select((d, i) => d / val[i]).ToArray();
            maxpct = oran.Length == 0 ? 0 : oran.Max();
            olmrind = Array.FindIndex(oran, o => o > 1);
            if (olmrind < 0) olmrind = Array.IndexOf(oran, maxpct);
            return maxpct;
        }
    }

    /// <summary>
    /// A value written in a text, and on which side of its place it is aligned.
    /// </summary>
    public class OlcuVar
    {
        public enum OlcuYaz { Sol, Orta, Sag }
        public double Value;
        public OlcuYaz Hizalama;
    }

    public partial class CadEditor
    {
        public partial class CizimBlok
        {
            /// <summary>
            /// Which capacities a capacity text lists: all, those of the members used, or those not
            /// accepted (a ratio over 1).
            /// </summary>
            public enum ListelenenTip { Hepsi, KullanilanKM, OlmayanKM }

            /// <summary>
            /// The unit the values of a capacity text are written in.
            /// </summary>
            public enum Units { mm, m }

            /// <summary>
            /// A block listing the capacities of a member (Uye) as text: DefaultValue is the list as
            /// written, MinDesValue as shown for the minimum design.
            /// </summary>
            public class HedefCapacity : CizimBlok
            {
                public class Deger
                {
                    public string GrupListeleneni = "", GrupListeGoruntuleme = "";
                }

                public IHedefCap Uye;
                public ListelenenTip ListTipi;
                public Units CyaziUnits;
                public Deger DefaultValue = new Deger(), MinDesValue = new Deger();

                public HedefCapacity(DrawingFormats Format, IHedefCap Uye, ListelenenTip ListTipi) : base(Format)
                {
                    this.Uye = Uye;
                    this.ListTipi = ListTipi;
                }

                public IHedefCap HedefCapacity_getMember => Uye;
                public IHedefCap HedefCapacity_Used_getMember => Uye;
                public IHedefCap HedefCapacity_NotAccepted_getMember => Uye;
            }

            /// <summary>
            /// The outline of one value (yaz, an OlcuVar) in a group's text: Cevre its lower left
            /// and upper right corners in the block, CevreYaziBas where its text starts.
            /// </summary>
            public class CizimCevre
            {
                public object yaz;
                public Vec2[] Cevre;
                public int CevreYaziBas;

                /// <summary>
                /// How far Nokta (with the block at Orjin) stands from the end of the value's outline
                /// that its text is aligned to: the left end when Soldan, else the right.
                /// </summary>
                public double SatirCevreEdit(Vec2 Orjin, Vec2 Nokta, bool Soldan)
                {
                    double y = (Cevre[0].Y + Cevre[1].Y) / 2;
                    return (Orjin + new Vec2(Soldan ? Cevre[0].X : Cevre[1].X, y)).Uzaklik(Nokta);
                }
            }

            /// <summary>
            /// A text (yaz, the group that writes it) with its tag.
            /// </summary>
            public class YaziileTag : Grup
            {
                public object yaz;
            }

            public abstract partial class Grup
            {
                /// <summary>
                /// The capacities the group's text lists (null when it lists none), the text, and
                /// the outlines of its values.
                /// </summary>
                public IHedefCap HedefCapacity;
                public string Text;
                public List<CizimCevre> OlcuNums = new List<CizimCevre>();
            }
        }
    }
}

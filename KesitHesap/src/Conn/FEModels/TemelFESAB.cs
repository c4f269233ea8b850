using System.Collections.Generic;
using Genel;
using nDocument;

namespace KesitHesap.Conn.FEModels
{
    /// <summary>
    /// Finite-element template of a connection: builds the model of its parts, loads it with the
    /// forces of each combination and checks the result.
    /// </summary>
    public abstract class FESablon
    {
        /// <summary>What a template needs to build its model: the mesh size and the parts.</summary>
        public class BuildModelInfo
        {
            public double MeshBoyu;
        }

        /// <summary>The result of a template's check.</summary>
        internal abstract class SablonSonuc : Temp.TempBirlBase.OnemliBilgiler
        {
            internal abstract double GuvenlikKats { get; }
            internal virtual ConnectionGeneral.Yetersiz Shortfall => GuvenlikKats > 1 ? ConnectionGeneral.Yetersiz.SablonDisi : ConnectionGeneral.Yetersiz.None;
            internal virtual ConnectionGeneral.Yetersiz Yet => Shortfall;
            internal override string[] GovdeBuff(Bir b) => new[] { GuvenlikKats.ToString("0.00") };
        }

        /// <summary>Link in the report that shows the template's model.</summary>
        public abstract class FELinkGoster : DocObject.LinkInfo.IAutoRun
        {
            public abstract void RunCommand(DocObject.LinkInfo lnk, int PartClick, DocBase doc, object dview, object formdoc);
        }

        internal abstract void BuildModel(DocBase dbase, BuildModelInfo mi);
        internal abstract void AssignLoadsToFE(List<AyniTasarimBase.KuvvetGrup> LComb, DocBase dbase);
        public abstract bool Tahkik(DocBase dbase);
        protected abstract FELinkGoster PrepFELink();
    }

    /// <summary>Column base template: base plate, anchors and welds on the footing.</summary>
    internal class TemelFESAB
    {
        internal class LinkBilgisi
        {
            internal int Dugum1, Dugum2;
        }

        internal class KaynakTanim
        {
            internal class Baglanti
            {
                internal ZENTEZO.Structures.StructureElements.StructureElement Parca;
            }
        }

        internal class SonucTemel : FESablon.SablonSonuc
        {
            internal float GuvKats;
            internal override double GuvenlikKats => GuvKats;
        }
    }
}

namespace KesitHesap.Conn
{
    /// <summary>Pretensioned end plate connections checked under a shared design.</summary>
    internal abstract class ConnectionAlin2OngermeliAT : ConnectionGeneral, IConnectionAyniTasar
    {
        internal ConnectionAlin2OngermeliAT(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) : base(conn, PreCalc) { }
        public AyniTasarimBase tasar { get; set; }
    }

    /// <summary>Welded cut-end connections checked under a shared design.</summary>
    internal abstract class CutWeldConnectionAT : ConnectionGeneral, IConnectionAyniTasar
    {
        internal CutWeldConnectionAT(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) : base(conn, PreCalc) { }
        public AyniTasarimBase tasar { get; set; }
    }
}

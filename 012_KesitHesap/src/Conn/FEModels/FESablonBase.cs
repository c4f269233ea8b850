using System.Collections.Generic;
using nDocument;

namespace KesitHesap.Conn.FEModels
{
    /// <summary>
    /// Base of a connection's finite element model: builds it, loads it and checks it.
    /// </summary>
    public abstract class FESablon
    {
        internal abstract void BuildModel(DocBase dbase, BuildModelInfo mi);
        internal abstract void AssignLoadsToFE(List<AyniTasarimBase.KuvvetGrup> LComb, DocBase dbase);
        public abstract bool Tahkik(DocBase dbase);
        protected abstract FELinkGoster PrepFELink();

        /// <summary>
        /// What a model is built from.
        /// </summary>
        public class BuildModelInfo { }

        /// <summary>
        /// The result of a solved connection model.
        /// </summary>
        internal abstract class SablonSonuc
        {
            internal abstract double GuvenlikKats { get; }
            internal virtual ConnectionGeneral.Yetersiz Yet => ConnectionGeneral.Yetersiz.None;
            internal virtual ConnectionGeneral.Yetersiz Shortfall => Yet;
            internal virtual string[] GovdeBuff(Genel.Bir b) => new string[0];
        }

        /// <summary>
        /// A link in a report that shows the model.
        /// </summary>
        public abstract class FELinkGoster
        {
            public abstract void RunCommand(DocObject.LinkInfo lnk, int PartClick, DocBase doc, object dview, object formdoc);
        }
    }

    /// <summary>
    /// Finite element model of a column base.
    /// </summary>
    internal class TemelFESAB
    {
        internal class LinkBilgisi { }
        internal class SonucTemel { }
        internal class KaynakTanim
        {
            internal class Baglanti { }
        }
    }
}

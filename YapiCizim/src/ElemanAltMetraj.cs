using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using nDrawing;
using Metraj;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionCuts;


namespace YapiCizim
{
    internal partial class ElemanAltMetraj
    {
        internal int KopyaSa;
        /// <summary>
        /// The structure the parts are of; its density weighs them.
        /// </summary>
        internal Structure Yapi;
        HashSet<object> _metraj;

        /// <summary>
        /// The parts counted, each once.
        /// </summary>
        internal IEnumerable<object> Elemanlar => _metraj ?? new HashSet<object>();

        internal void AddMetrEski(object eleman)
        {
            (_metraj ?? (_metraj = new HashSet<object>())).Add(eleman);
        }

        internal void DetailNameTablo(double TabYerX, double TabYerY, AllEntityCollections d, Layer lay, TextStyle txtst)
        {
            MetrajYonet.TabloPoz3_15 tablo3_15 = new MetrajYonet.TabloPoz3_15(this);

            lay.Color = 7;
            tablo3_15.Ciz(d, TabYerX, TabYerY);


        }

        /// <summary>
        /// The member's parts and the bolts whose holes are cut in them, for KopyaSa copies of the
        /// member; the member itself is counted too. Each is counted once, so a bolt that is also
        /// in DrawParts is not counted twice.
        /// </summary>
        public void AddPartsYeni(int KopyaSa, List<Part> DrawParts, Frame Frm4ConnectorAndItself, HashSet<CutBolts> AllPartCuts)
        {
            this.KopyaSa = KopyaSa;
            AddMetrEski(Frm4ConnectorAndItself);
            foreach (CutBolts ob in AllPartCuts)
            {
                if (ob.ParentBolt is Connector blt)
                    AddMetrEski(blt);
            }

            foreach (Part prt in DrawParts)
                AddMetrEski(prt);
        }

        /// <summary>
        /// This recurses. A connector also walks the connectors attached to it, and every
        /// BoltAnchorBase reached at any depth is added to DrawedBlt.
        /// </summary>
        private void AddConnectors(IList<Connector> DrawingPartConnectors, HashSet<BoltAnchorBase> DrawedBlt)
        {

            foreach (Connector cnt in DrawingPartConnectors)
            {
                AddMetrEski(cnt);

                BoltAnchorBase c = cnt as BoltAnchorBase;
                if (c != null)
                    DrawedBlt.Add(c);

                if (cnt.AttechedConnectors.Count != 0)
                    AddConnectors(cnt.AttechedConnectors, DrawedBlt);

            }
        }

        /// <summary>
        /// The parts counted, by mark: one entry a mark with its count over the copies drawn. The
        /// list is computed anew on each call, whatever regenerate says.
        /// </summary>
        internal List<PozAdet> Katogorilenmis(bool regenerate)
        {
            return Elemanlar.GroupBy(MetrajYonet.PozIsim).Select(g => new PozAdet { Poz = g.Key, Adet = g.Count() * System.Math.Max(1, KopyaSa) }).ToList();
        }
    }

    /// <summary>
    /// A mark of a part list and how many parts carry it.
    /// </summary>
    internal class PozAdet
    {
        internal string Poz;
        internal int Adet;
    }
}

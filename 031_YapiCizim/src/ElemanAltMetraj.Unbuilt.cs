using System.Collections.Generic;
using System.Drawing;
using nDrawing;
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
        /// <summary>
        /// Connectors among the cut bolts are counted only when DrawParts does not already hold
        /// them, so the second loop never counts a connector twice. Both loops pass the same frame
        /// and copy count.
        /// </summary>
        public void AddPartsYeni(int KopyaSa, List<Part> DrawParts, Frame Frm4ConnectorAndItself, HashSet<CutBolts> AllPartCuts)
        {
            foreach (CutBolts ob in AllPartCuts)
            {
                foreach (BoltBase blt in ob.Bolts)
                {
                    // A bolt that is also in DrawParts is skipped here because the loop below
                    // counts it.
                    if (blt is Connector && !DrawParts.Contains(blt))
                    { (blt as Connector).Metraj_By(Frm4ConnectorAndItself, KopyaSa); }
                }

            }


            foreach (Part prt in DrawParts)
                prt.Metraj_By(Frm4ConnectorAndItself, KopyaSa);
        }

        /// <summary>
        /// This recurses. A customized bolt also walks its SpecialBoltParts, and every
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

                if (KaynakBoltChecker.IsCustomizedBolt(cnt._boltData))
                {
                    SpecialBolt blt = cnt as SpecialBolt;
                    AddConnectors(blt.SpecialBoltParts, DrawedBlt);
                }

            }
        }

        internal List<PozAdet> Katogorilenmis(bool regenerate)
        {


            // The flag is inverted before it is handed on, so regenerate true passes false.
            ElemanMetrajSonuc al = new ElemanMetrajSonuc(HerSeyinLevelleri, !regenerate);
            return al.HepsininMetrajiRiskli();


        }
    }
}

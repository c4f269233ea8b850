using System.Collections.Generic;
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
    }
}

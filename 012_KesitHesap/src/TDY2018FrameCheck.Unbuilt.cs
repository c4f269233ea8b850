using System.Collections.Generic;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;
using static KesitHesap.DesignMap;

namespace KesitHesap
{
    internal static partial class TDY2018FrameCheck
    {
        internal partial class KolKirBolge
        {
            internal partial class BeamDat
            {
                internal BeamDat(SteelBeam Beam, MapFrame ColumnDesFrm, List<NodeSt> NodeCheck)
                {
                    this.Beam = Beam;
                    // Beam, Beam.RParent and Beam.RParent.RParent are dereferenced without a
                    // check, so each must be non-null or this line throws.
                    var dbaseTs = Beam.RParent.RParent.GetBase<TDYBase>("dbasetdb");
                    // If no TDYBase is found under that key, DosemeTutar keeps its default false.
                    if (dbaseTs != null)
                    {
                        // Only AkilliKutuKesit, AkilliHadde, PinnedAkilliKutuKesit and
                        // PinnedAkilliHadde set it true; every other design type leaves it false.
                        DosemeTutar = Beam.Type == FrameDesignType.AkilliKutuKesit || Beam.Type == FrameDesignType.AkilliHadde ||
                                 Beam.Type == FrameDesignType.PinnedAkilliKutuKesit || Beam.Type == FrameDesignType.PinnedAkilliHadde;
                    }
                }
            }
        }
    }
}

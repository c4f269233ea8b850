/*
 * Builds a welded beam splice with no end plates, bolts or cuts. SetPartsInner creates only the
 * four-plate splice gusset, gives it a clone of the first connection frame's orientation, names
 * its plates and welds each of them to both beams.
 */
using ZENTEZO.Numerics;
using ZENTEZO.Serialization;
using ZENTEZO.Structures.Connections.BeamSplices;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using UnitConversionLib;

namespace ZENTEZO.Structures.Connections.BeamSplices
{
    public class BeamBeamSpliceWeld : BeamSpliceBase
    {

        public BeamBeamSpliceWeld() : base()
        {

        }

        public override void CreateSampleConnection()
        {

        }

        public override void SetPartsInner()
        {
            var spltGusset = new SpliceGusset();



          
            spltGusset.Orientation = ConnectionFrame[0].Orientation.Clone();
            SpliceGussetPart = spltGusset;

           


            spltGusset.Name = "gusset";
            // The names do not follow the index order: Plates[0] is gusset3, [1] gusset1, [2]
            // gusset2 and [3] gusset4, as in the end-plate splices.
            spltGusset.Plates[0].Name = "gusset3";
            spltGusset.Plates[1].Name = "gusset1";
            spltGusset.Plates[2].Name = "gusset2";
            spltGusset.Plates[3].Name = "gusset4";


            Parts.Add(spltGusset);
            // Each plate welded to both beams, as BeamSplice2's.
            new ColumnBeam.ConnectionWelder(this).Weld(ZENTEZO.Structures.Connections.Connectors.Welds.WeldType.Single, 0, 0, new Models.IContainModel[] { Beam1, Beam2 }, spltGusset.Plates);


        }

        
    }


}

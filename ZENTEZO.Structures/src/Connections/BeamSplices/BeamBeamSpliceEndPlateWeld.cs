using Vector2 = System.Numerics.Vector2;
using ZENTEZO.Numerics;
using ZENTEZO.Serialization;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using UnitConversionLib;
using ZENTEZO.Structures.Connections.BeamSplices;

namespace ZENTEZO.Structures.Connections.BeamSplices
{
    /// <summary>
    /// Welded splice with a single end plate on the start side and a four-plate splice gusset.
    /// </summary>
    public class BeamBeamSpliceEndPlateWeld : BeamSpliceBase
    {

        public BeamBeamSpliceEndPlateWeld() : base()
        {

        }

        public override void CreateSampleConnection()
        {

        }
        public PartPlateFrameEndRectangle EndPlate { get; set; }
        public override void SetPartsInner()
        {
            var spltGusset = new SpliceGusset();
           

            var endplate2 = new PartPlateFrameEndRectangle("endplate2", Beam1, Utility.ReferanceSide.H2) { OnBeamEnd = Beam2 };
            // The plate exists only when EndPlateCreate is set. It is at the Start position and
            // takes the MB profile material.
            var endplateMatrix = new PartPlateFrameEndRectangle() { IsEnable = EndPlateCreate, Material = BaseProfileMB.Material };
            endplateMatrix.Position = BeamSpliceGussetPosition.Start;

            endplate2.Parts.Add(endplateMatrix);

            // Only gusset plates 2 and 1 carry the end plate. Plates 0 and 3 carry none.
            endplate2.PlaceAbove(spltGusset.Plates[2], Vector2.UnitY);
            endplate2.PlaceBelow(spltGusset.Plates[1], Vector2.UnitY);
            
      
            spltGusset.Orientation = ConnectionFrame[0].Orientation.Clone();
            SpliceGussetPart = spltGusset;

            var before = EndPlate;
            EndPlate = endplate2;
          
            EndPlate.Name = "endplate2";
           

            spltGusset.Name = "gusset";
            spltGusset.Plates[0].Name = "gusset3";
            spltGusset.Plates[1].Name = "gusset1";
            spltGusset.Plates[2].Name = "gusset2";
            spltGusset.Plates[3].Name = "gusset4";


           
            Parts.Add(endplate2);
            Parts.Add(spltGusset);
            // The plate of the end plate defaults (on a rebuild, the user's thickness and material
            // of the plate it replaces) on the main beam's end at the joint, the beam cut at it,
            // welded to both beams.
            EndPlate.SetDefault(); EndPlate.SetToOtherDetail(before);
            AddConnectionElementsInner(new ConnectionCuts.CutFrameElementPlane(Beam1, EndPlate, true));
            new ColumnBeam.ConnectionWelder(this).Weld(ZENTEZO.Structures.Connections.Connectors.Welds.WeldType.Single, 0, 0, new Models.IContainModel[] { Beam1, Beam2 }, EndPlate);

        }

       
        /// <summary>
        /// With one end plate, the constraint pass only checks the split part type and sets no hole
        /// distance.
        /// </summary>
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            CheckForTypeSplitPart();
        }
    }


}

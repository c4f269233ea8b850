/*
 * Builds the same bolted end-plate splice between two beams as BeamBeamSpliceEndPlateBolt, with a
 * constraint step added. SetPartsInner makes the four-plate splice gusset, one rectangular end
 * plate per beam with a child plate gated by EndPlateCreate, the bolt group through both plates
 * and a plane cut of each beam at its plate, and it hands the previous plates' details to the new
 * ones. SetConstraint then runs CheckForTypeSplitPart and sets each end plate's hole distance from
 * its profile's Size.Y and the plate's width. SetPartsInner must therefore run first; until it
 * does, EndPlate1 and EndPlate2 are null.
 */
using Vector2 = System.Numerics.Vector2;
using ZENTEZO.Numerics;
using ZENTEZO.Serialization;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.BeamSplices;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using UnitConversionLib;

namespace ZENTEZO.Structures.Connections.BeamSplices
{
    public class BeamBeamSpliceEndPlateBoltGusset : BeamSpliceBase
    {

        public BeamBeamSpliceEndPlateBoltGusset() : base()
        {

        }

        public override void CreateSampleConnection()
        {

        }
        public PartPlateFrameEndRectangle EndPlate1 { get; set; }
        public PartPlateFrameEndRectangle EndPlate2 { get; set; }
        public BoltFrameEndPlate Bolt { get; set; }
        public override void SetPartsInner()
        {
            var spltGusset = new SpliceGusset();

            // EndPlate1 closes the secondary beam's end (Beam2), EndPlate2 the main beam's (Beam1),
            // back to back: each on its own beam's side of the joint, the beam cut at it.
            var endplate1 = new PartPlateFrameEndRectangle("endplate1", Beam2, Utility.ReferanceSide.H2) { OnBeamEnd = Beam1 };
            var endplate2 = new PartPlateFrameEndRectangle("endplate2", Beam1, Utility.ReferanceSide.H2) { OnBeamEnd = Beam2 };
            // The child plates exist only while EndPlateCreate is set. Each takes its own beam
            // profile's material, the secondary one at the End position and the main one at Start.
            var endplate1Matrix = new PartPlateFrameEndRectangle() { IsEnable = EndPlateCreate, Material = BaseProfileSB.Material };
            endplate1Matrix.Position = BeamSpliceGussetPosition.End;
            var endplate2Matrix = new PartPlateFrameEndRectangle() { IsEnable = EndPlateCreate, Material = BaseProfileMB.Material };
            endplate2Matrix.Position = BeamSpliceGussetPosition.Start;

            endplate1.Parts.Add(endplate1Matrix);
            endplate2.Parts.Add(endplate2Matrix);

            // Each end plate lies along the Y direction between two gusset plates: this one above
            // Plates[3] and below Plates[0], the other above Plates[2] and below Plates[1].
            endplate1.PlaceAbove(spltGusset.Plates[3], Vector2.UnitY);
            endplate1.PlaceBelow(spltGusset.Plates[0], Vector2.UnitY);

            endplate2.PlaceAbove(spltGusset.Plates[2], Vector2.UnitY);
            endplate2.PlaceBelow(spltGusset.Plates[1], Vector2.UnitY);



            // The gusset takes a clone of the first connection frame's orientation rather than
            // sharing that instance.
            spltGusset.Orientation = ConnectionFrame[0].Orientation.Clone();
            SpliceGussetPart = spltGusset;

            // The old plates are captured before the properties are replaced; on a first build
            // both are null.
            var before = new[] { EndPlate1, EndPlate2 };
            EndPlate1 = endplate1;
            EndPlate2 = endplate2;

            EndPlate1.Name = "endplate1";
            EndPlate2.Name = "endplate2";

            spltGusset.Name = "gusset";
            // Index order and names differ: Plates[0] is gusset3, [1] gusset1, [2] gusset2 and [3]
            // gusset4, the same mapping as the plain bolted splice.
            spltGusset.Plates[0].Name = "gusset3";
            spltGusset.Plates[1].Name = "gusset1";
            spltGusset.Plates[2].Name = "gusset2";
            spltGusset.Plates[3].Name = "gusset4";


            Parts.Add(endplate1);

            Parts.Add(endplate2);
            Parts.Add(spltGusset);

            // Each plate of its beam's end plate defaults (on a rebuild, the user's thickness and
            // material of the plate it replaces), welded all round; the bolts through both.
            EndPlate1.SetDefault(); EndPlate1.Weld21.SetDefault(); EndPlate1.SetToOtherDetail(before[0]);
            EndPlate2.SetDefault(); EndPlate2.Weld21.SetDefault(); EndPlate2.SetToOtherDetail(before[1]);
            // The bolt group joins Beam2 and both plates, and is created only after the plates'
            // defaults, welds and copied details are set.
            Bolt = new BoltFrameEndPlate(Beam2, EndPlate1, EndPlate2) { Name = "bolt" }; Parts.Add(Bolt);
            AddConnectionElementsInner(new ConnectionCuts.CutFrameElementPlane(Beam2, EndPlate1, true), new ConnectionCuts.CutFrameElementPlane(Beam1, EndPlate2, true));

        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            CheckForTypeSplitPart();

            // Example: Size.Y 300 and a plate width of 200 give (300 − 200) / 1.9 ≈ 52.6. A plate
            // wider than its profile gives a negative value.
            EndPlate1.HoleDistance = (BaseProfileSB.Size.Y - EndPlate1.Width) / 1.9f;
            // This is the same rule for the main beam's plate, using the MB profile.
            EndPlate2.HoleDistance = (BaseProfileMB.Size.Y - EndPlate2.Width) / 1.9f;



        }
        /// <summary>
        /// Empty: the plates' sizes come from SetDefault in SetPartsInner and from SetConstraint.
        /// </summary>
        public override void SetDefaults()
        {
          
           
        }
    }


}

using Vector2 = System.Numerics.Vector2;
using ZENTEZO.Numerics;
using ZENTEZO.Serialization;
using ZENTEZO.Structures.Connections.BeamSplices;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using UnitConversionLib;

namespace ZENTEZO.Structures.Connections.BeamSplices
{
    /// <summary>
    /// Beam splice through a pipe splice, with a radial end plate on each beam.
    /// </summary>
    public class BeamBeamSpliceEndPlateBoltPipe : BeamSpliceBase
    {

        public BeamBeamSpliceEndPlateBoltPipe() : base()
        {

        }

        public override void CreateSampleConnection()
        {

        }
        public PartPlateFrameEndRadial EndPlate1 { get; set; }
        public PartPlateFrameEndRadial EndPlate2 { get; set; }
        public BoltPlatePlateCircle Bolt { get; set; }
        public override void SetPartsInner()
        {
            var spltPipe = new PipeSplice();

            // EndPlate1 closes the secondary beam's end (Beam2), EndPlate2 the main beam's (Beam1),
            // back to back: round, 20 thick as the radial top plate, past the section's hull by two
            // edge distances of its M20 bolts (1.5 (d + 2) each), the bolts between them.
            var endplate1 = new PartPlateFrameEndRadial(Beam2, Beam2.I.Equals(Beam1.I, 10) || Beam2.I.Equals(Beam1.J, 10)) { Thickness = 20, R = BaseProfileSB.HullDiameter / 2 + 2 * 1.5f * (20 + 2) };
            var endplate2 = new PartPlateFrameEndRadial(Beam1, Beam1.I.Equals(Beam2.I, 10) || Beam1.I.Equals(Beam2.J, 10)) { Thickness = 20, R = BaseProfileMB.HullDiameter / 2 + 2 * 1.5f * (20 + 2) };
            // Each on its own pipe's side of the joint, not past its end: the pipe cut at it.
            endplate1.Dir = -endplate1.Dir; endplate2.Dir = -endplate2.Dir;
            // The inner plates exist only when EndPlateCreate is set. The End plate uses SB
            // material; the Start plate uses MB.
            var endplate1Matrix = new PartPlateFrameEndRadial() { IsEnable = EndPlateCreate, Material = BaseProfileSB.Material };
            endplate1Matrix.SplicePosition = BeamSpliceGussetPosition.End;
            var endplate2Matrix = new PartPlateFrameEndRadial() { IsEnable = EndPlateCreate, Material = BaseProfileMB.Material };
            endplate2Matrix.SplicePosition = BeamSpliceGussetPosition.Start;

            endplate1.Parts.Add(endplate1Matrix);
            endplate2.Parts.Add(endplate2Matrix);

            // Each end plate sits above one pipe part: pipe 0 for endplate1 and pipe 1 for
            // endplate2.
            endplate1.PlaceAbove(spltPipe.Plates[0], Vector2.UnitY);
          

            endplate2.PlaceAbove(spltPipe.Plates[1], Vector2.UnitY);
           



            spltPipe.Orientation = ConnectionFrame[0].Orientation.Clone();
            SpliceGussetPart = spltPipe;

            // On a rebuild, the previous end plates pass the user's sizes to the new ones, as the
            // pipe gusset splice's do.
            if (EndPlate1 != null) endplate1.SetToOtherDetail(EndPlate1);
            if (EndPlate2 != null) endplate2.SetToOtherDetail(EndPlate2);
            EndPlate1 = endplate1;
            EndPlate2 = endplate2;

            EndPlate1.Name = "endplate1";
            EndPlate2.Name = "endplate2";

            spltPipe.Name = "gusset";
            spltPipe.Plates[0].Name = "pipe1";
            spltPipe.Plates[1].Name = "pipe2";



            Parts.Add(endplate1);

            Parts.Add(endplate2);
            Parts.Add(spltPipe);
            // Four bolts through both plates (as the linear groups' 2 x 2), on the circle midway
            // between the section's side and the plates' edge.
            Bolt = new BoltPlatePlateCircle(EndPlate1, EndPlate2) { R = (EndPlate1.R + (float)Beam2.Width / 2) / 2, NRadial = new FrameArray.SplitInfo { RayCount = 4, Values = new[] { 1 } } };
            Parts.Add(Bolt);
            AddConnectionElementsInner(new ConnectionCuts.CutFrameElementPlane(Beam2, EndPlate1, true), new ConnectionCuts.CutFrameElementPlane(Beam1, EndPlate2, true));
            // Each end plate welded to its own pipe.
            new ColumnBeam.ConnectionWelder(this).Weld(ZENTEZO.Structures.Connections.Connectors.Welds.WeldType.Single, 0, 0, new Models.IContainModel[] { Beam2 }, EndPlate1);
            new ColumnBeam.ConnectionWelder(this).Weld(ZENTEZO.Structures.Connections.Connectors.Welds.WeldType.Single, 0, 0, new Models.IContainModel[] { Beam1 }, EndPlate2);

        }


        public override void SetDefaults()
        {
          
           
        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            CheckForTypeSplitPart();

            // Example: profile size Y 300 and plate width 200 give about 52.6. A wider plate gives
            // a negative distance.
            EndPlate1.HoleDistance = (BaseProfileSB.Size.Y - EndPlate1.Width) / 1.9f;
            EndPlate2.HoleDistance = (BaseProfileMB.Size.Y - EndPlate2.Width) / 1.9f;



        }
    }


}

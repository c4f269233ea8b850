/*
 * Builds a bolted splice between two pipe members and adds brace-type gussets to the pipe splice
 * part. SetPartsInner puts a round end plate on each pipe's end at the joint. It fills SpliceSplit
 * with four stations and GussetSplit with two, all measured from StartOfsetStep and the second
 * connection frame's length, and it attaches two gussets sharing gussetCurveSim1. The previous end
 * plates pass their details on; then a four-bolt circle, a plane cut of each pipe at its plate and
 * a weld of each plate to its pipe follow. SetConstraint later resets each plate's hole distance.
 */
using Vector2 = System.Numerics.Vector2;
using ZENTEZO.Numerics;
using ZENTEZO.Serialization;
using ZENTEZO.Structures.Connections.BeamSplices;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using UnitConversionLib;

namespace ZENTEZO.Structures.Connections.BeamSplices
{
    public class BeamBeamSpliceEndPlateBoltPipeGusset : BeamSpliceBase
    {

        public BeamBeamSpliceEndPlateBoltPipeGusset() : base()
        {

        }

        public override void CreateSampleConnection()
        {

        }
        public PartPlateFrameEndRadial EndPlate1 { get; set; }
        public PartPlateFrameEndRadial EndPlate2 { get; set; }
        public BoltPlatePlateCircle Bolt { get; set; }


        /// <summary>
        /// These are two stations on the second connection frame, filled by SetPartsInner; see the
        /// worked example above the splice stations.
        /// </summary>
        public FrameArray.SplitInfo GussetSplit { get; set; }
        /// <summary>
        /// The distance from each end of the second connection frame from which the splice and
        /// gusset stations are measured.
        /// </summary>
        public float StartOfsetStep { get; set; }

        /// <summary>
        /// Outline of the gussets welded to the pipe plates, and their border offsets (the
        /// second gusset's at its lower end).
        /// </summary>
        public ConnectionParts.BraceGussets.GussetCurveDescription gussetCurveSim1 { get; set; } = new ConnectionParts.BraceGussets.GussetCurveDescription();

        /// <summary>
        /// The border offset at both ends of the first gusset and at the XMax end of its clone.
        /// </summary>
        public float BrdrPrtOfsetGusset { get; set; }

        /// <summary>
        /// The border offset at the second gusset's XMin end only.
        /// </summary>
        public float BrdrPrtOfsetGusset2 { get; set; }

        internal override void previewpropertycopy()
        {

        }


        /// <summary>
        /// Returns the splice part and both end plates, in that order. EndPlate1 and EndPlate2 are
        /// null until SetPartsInner has run.
        /// </summary>
        public override ConnectionElement[] GetPropertyElements()
        {
         

            return new ConnectionElement[] { SpliceGussetPart, EndPlate1, EndPlate2 };
        }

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
            // The child plates are 1.1 times their hull diameter (e.g. 220 for a 200 hull), exist
            // only while EndPlateCreate is set, and take their own profile's material.
            var endplate1Matrix = new PartPlateFrameEndRadial() { IsEnable = EndPlateCreate, Material = BaseProfileSB.Material, Diameter = BaseProfileSB.HullDiameter * 1.1f };
            endplate1Matrix.SplicePosition = BeamSpliceGussetPosition.End;
            var endplate2Matrix = new PartPlateFrameEndRadial() { IsEnable = EndPlateCreate, Material = BaseProfileMB.Material, Diameter = BaseProfileMB.HullDiameter * 1.1f };
            endplate2Matrix.SplicePosition = BeamSpliceGussetPosition.Start;

            endplate1.Parts.Add(endplate1Matrix);
            endplate2.Parts.Add(endplate2Matrix);

            endplate1.PlaceAbove(spltPipe.Plates[0], Vector2.UnitY);


            endplate2.PlaceAbove(spltPipe.Plates[1], Vector2.UnitY);


            // ConnectionFrame needs two entries. Example: length 6000 and step 100 give splice
            // stations 50, 500, 5500 and 5950, and gusset stations 5500 and 5900.
            SpliceSplit = new FrameArray.SplitInfo();

            SpliceSplit.Add(StartOfsetStep - 50);
            SpliceSplit.Add(StartOfsetStep + 400);

            SpliceSplit.Add(ConnectionFrame[1].Length - StartOfsetStep - 400);
            SpliceSplit.Add(ConnectionFrame[1].Length - StartOfsetStep + 50);

            GussetSplit = new FrameArray.SplitInfo();
            GussetSplit.Add(ConnectionFrame[1].Length - StartOfsetStep - 400);
            GussetSplit.Add(ConnectionFrame[1].Length - StartOfsetStep);

            // A fresh PipeSplice replaces the first one. The plates are placed again on it below,
            // and only this one gets the gussets, the orientation, the names and a place in Parts.
            spltPipe = new PipeSplice();


            endplate1.PlaceAbove(spltPipe.Plates[0], Vector2.UnitY);


            endplate2.PlaceAbove(spltPipe.Plates[1], Vector2.UnitY);


            // Both ends of the first gusset take BrdrPrtOfsetGusset; the clone keeps that value at
            // XMax and takes BrdrPrtOfsetGusset2 at XMin.
            var bracegusset = new BraceGusset() { GussetCurveDescription = gussetCurveSim1, BrdrPrtOfsetXMax = BrdrPrtOfsetGusset, BrdrPrtOfsetXMin = BrdrPrtOfsetGusset };


            var bracegusset2 = bracegusset.Clone();
            bracegusset2.BrdrPrtOfsetXMin = BrdrPrtOfsetGusset2;


            // Both gussets become children of the pipe splice part, not direct parts of the
            // connection.
            spltPipe.Parts.Add(bracegusset);
            spltPipe.Parts.Add(bracegusset2);

            spltPipe.Orientation = ConnectionFrame[0].Orientation.Clone();
            SpliceGussetPart = spltPipe;

            // The previous plates are kept before the properties are replaced. On a first build
            // they are null and nothing is copied.
            var EndPlate1wekt = EndPlate1;
            var EndPlate2wekt = EndPlate2;

            EndPlate1 = endplate1;
            if (EndPlate1wekt != null)
            {
                EndPlate1.SetToOtherDetail(EndPlate1wekt);
            }
            EndPlate2 = endplate2;
            if (EndPlate2wekt != null)
            {
                EndPlate2.SetToOtherDetail(EndPlate2wekt);
            }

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


        /// <summary>
        /// Empty: sizes come from SetPartsInner and SetConstraint.
        /// </summary>
        public override void SetDefaults()
        {


        }

        /// <summary>
        /// Runs CheckForTypeSplitPart, then sets each plate's hole distance from its profile's
        /// Size.Y and the plate's Width, e.g. (300 − 200) / 1.9 ≈ 52.6. Both plates must already
        /// exist.
        /// </summary>
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            CheckForTypeSplitPart();

            EndPlate1.HoleDistance = (BaseProfileSB.Size.Y - EndPlate1.Width) / 1.9f;
            EndPlate2.HoleDistance = (BaseProfileMB.Size.Y - EndPlate2.Width) / 1.9f;



        }
    }


}

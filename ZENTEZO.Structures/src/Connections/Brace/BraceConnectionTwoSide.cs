/*
 * Builds a brace connection in which two groups of braces, one on each side, meet the main frames
 * at one main plate. SetPartsInner first sizes the parts through SetDefaults when no socket
 * thickness is set. It then creates four gussets: a pair round the first side's braces on either
 * side of the main plate, and two clones turned to the second side's braces and curve. A socket on
 * each side lies on its side's first brace, and the main plate's outline is built round both
 * sides. Optional gusset and flange welds and one bolt per brace follow, and CreateCut ends each
 * brace at the main frames.
 */
using System.Linq;
using System.Numerics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.Brace;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using UnitConversionLib;

namespace ZENTEZO.Structures.Connections.Brace
{
    public class BraceConnectionTwoSide : ConnectionBraceTwoSideBase
    {

        public BraceConnectionTwoSide() : base()
        {

        }

        public override void CreateSampleConnection()
        {
         
          
        }

        public BraceGusset BracePlate { get; set; }
        /// <summary>
        /// One bolt per brace of the first side, index-matched to SubFrame1; BoltsSubFrame2 does
        /// the same for SubFrame2.
        /// </summary>
        public BoltFramePlate[] BoltsSubFrame1 { get; set; }
        public BoltFramePlate[] BoltsSubFrame2 { get; set; }

        public override void SetPartsInner()
        {
            // A non-positive socket thickness means the parts are not yet sized. SetDefaults
            // returns early when the first brace has no section, which leaves the thickness unset.
            if (sbPlate1Thickness <= 0)
                SetDefaults();
            var plate = new PartPlate();

            // The socket outline in its local frame runs from 0 to the height along X and from
            // minus to plus half the width along Z. Example: width 200 and height 150 give corners
            // (0, 0, −100), (0, 0, 100), (150, 0, 100) and (150, 0, −100).
            var socket = new Plate(p1: Vector(-0, 0, -sbPlate1Width / 2), p2: Vector(-0, -0, sbPlate1Width / 2), p3: Vector(sbPlate1Height, 0, sbPlate1Width / 2), p4: Vector(sbPlate1Height, 0, -sbPlate1Width / 2), thickness: sbPlate1Thickness)
            {
                ColorRGB = System.Drawing.Color.Gray
            };


            // With a first-side pipe, the socket is rebuilt with the same corners and the pipe
            // goes on the main plate; the second side's pipe goes on socket2 instead.
            if (sbPlate1Pipe != null)
            {
                socket = new Plate(p1: Vector(-0, 0, -sbPlate1Width / 2), p2: Vector(-0, -0, sbPlate1Width / 2), p3: Vector(sbPlate1Height, 0, sbPlate1Width / 2), p4: Vector(sbPlate1Height, 0, -sbPlate1Width / 2), thickness: sbPlate1Thickness)
                {
                    ColorRGB = System.Drawing.Color.Gray
                };
                plate.Parts.Add(sbPlate1Pipe);

            }


            var bracegusset = new BraceGusset(mainFrame[0], plate, SubFrame1) { GussetCurveDescription = braceCurveSim1, BrdrPrtOfsetXMax = BrdrPrtOfsetBrace, BrdrPrtOfsetXMin = BrdrPrtOfsetBrace, Thickness = sb1GussetThickness };

            // Clones share curve, border offsets and thickness. Gussets 3 and 4 then switch to
            // braceCurveSim2 and each takes its own copy of the weld from the detail under
            // braceboltsKey.
            // As at the brace end (BraceConnectionEnd): the gussets on the through member round
            // each side's braces, either side of the main plate; the second side's gussets stand
            // on its other face, whose normal is turned.
            ConnectionBraceBase.SetSocketGusset(mainFrame, SubFrame1[0], plate, bracegusset, socket, sb1GussetThickness);
            var bracegusset2 = bracegusset.Clone();
            bracegusset2.OutOfPlaneOfset = -bracegusset.OutOfPlaneOfset;

            var bracegusset3 = bracegusset.Clone();
            bracegusset3.GussetCurveDescription = braceCurveSim2;
            // The weld comes from the detail under braceboltsKey, which must be present in
            // BraceKeyDetailDict. It is cloned so gussets 3 and 4 each hold their own instance.
            bracegusset3.Weld = BraceKeyDetailDict[braceboltsKey].Weld.Clone();
            (bracegusset3.asal, bracegusset3.MainPlate) = (SubFrame2, new Plate(SubFrame2[0], mainFrame[0]));
            ConnectionBraceBase.SetSocketGusset(mainFrame, SubFrame2[0], plate, bracegusset3, socket, sb1GussetThickness);
            bracegusset3.OutOfPlaneOfset = -bracegusset3.OutOfPlaneOfset;

            // Gusset 4 starts from gusset 2 but takes gusset 3's brace set, main plate and brace
            // interval with the opposite out-of-plane offset, so it pairs with gusset 3 as gusset
            // 2 does with gusset 1.
            var bracegusset4 = bracegusset2.Clone();
            bracegusset4.GussetCurveDescription = braceCurveSim2;
            bracegusset4.Weld = BraceKeyDetailDict[braceboltsKey].Weld.Clone();
            (bracegusset4.asal, bracegusset4.MainPlate, bracegusset4.BracePositionInterval, bracegusset4.OutOfPlaneOfset) = (SubFrame2, bracegusset3.MainPlate, bracegusset3.BracePositionInterval, -bracegusset3.OutOfPlaneOfset);

            plate.PlaceAbove(bracegusset3, Vector2.UnitX, true);
            plate.PlaceAbove(bracegusset);
            plate.PlaceBelow(bracegusset2, Vector2.UnitX, true);
            plate.PlaceBelow(bracegusset4);

            plate.PlaceBackOf(bracegusset3, 0);
            plate.PlaceBackOf(bracegusset, 0);
            plate.PlaceBackOf(bracegusset2, 0);
            plate.PlaceBackOf(bracegusset4, 0);


            BracePlate = bracegusset;

            plate.Name = "mainplate";
            Parts.Add(plate);
            PartPlate = plate;

            socket.Name = "socket1";
            socket.PlaceAbove(bracegusset);
            socket.PlaceBelow(bracegusset2);
            socket.PlaceAbove(bracegusset3);
            socket.PlaceBelow(bracegusset4);

            // These are socket copies of gussets 3 and 1 with every plate and bolt disabled, added
            // to the socket's parts.
            var bracegussetsocket = bracegusset3.Clone();

            for (int i = 0; i < bracegussetsocket.Plates.Count; i++)
            {
                bracegussetsocket.Plates[i].IsEnable = false;
            }
            for (int i = 0; i < bracegussetsocket.Bolts.Count; i++)
            {
                bracegussetsocket.Bolts[i].IsEnable = false;
            }

            var bracegussetsocket2 = bracegusset.Clone();





            for (int i = 0; i < bracegussetsocket2.Plates.Count; i++)
            {
                bracegussetsocket2.Plates[i].IsEnable = false;
            }
            for (int i = 0; i < bracegussetsocket2.Bolts.Count; i++)
            {
                bracegussetsocket2.Bolts[i].IsEnable = false;
            }
            socket.Parts.Add(bracegussetsocket);
            socket.Parts.Add(bracegussetsocket2);

            // The socket sits on the main plate's left. socket2 is whatever PlaceRightOf returns
            // for the plate's right side, cast to PartPlate.
            socket.PlaceLeftOf(plate);

            Parts.Add(socket);


            var socket2 = socket.PlaceRightOf(plate, true, 0, Vector2.UnitY) as PartPlate;

            Parts.Add(socket2);


            // The second side's pipe goes on socket2.
            if (sbPlate2Pipe != null)
            {
                socket2.Parts.Add(sbPlate2Pipe);

            }

            // Each side's socket lies on its brace's end, over that side's gussets.
            foreach (var gusset in new[] { bracegusset, bracegusset2, bracegusset3, bracegusset4 })
                gusset.Create();
            // The main plate takes their axes and outline round both sides' braces: the first
            // side's gussets', then back along the second side's over the through member's other
            // face (SizeMainPlate, as the brace end).
            ConnectionBraceBase.SizeMainPlate(plate, bracegusset, bracegusset2, sbPlate1Thickness);
            // Each 2D point of gusset 3 becomes a 3D vector measured from the main plate: Position
            // + MainDirection·x + TopDirection·y − plate.Position.
            var side2 = bracegusset3.PlatePoints.Select(p => bracegusset3.Position + bracegusset3.MainDirection * p.X + bracegusset3.TopDirection * p.Y - plate.Position);
            // The vectors are projected onto the plate's main and top directions, reversed, and
            // appended to the outline. Example: with aligned axes and gusset 3 at the plate's
            // position, its point (120, 40) becomes (120, 40).
            plate.SetPlatePoints(plate.PlatePoints.Concat(side2.Select(v => new ZENTEZO.Graphics.Vector2d(v.Dot(plate.MainDirection), v.Dot(plate.TopDirection))).Reverse()).ToArray());
            // The first socket lies on the first side's brace over gusset 1, and socket2 on the
            // second side's brace over gusset 3.
            ConnectionBraceBase.PlaceSocketOnBrace(mainFrame, socket, bracegusset, SubFrame1[0]);
            ConnectionBraceBase.PlaceSocketOnBrace(mainFrame, (Plate)socket2, bracegusset3, SubFrame2[0]);

            // Three gusset welds (1 to 2, 1 to 3, and 2 to 4) are added only when HasGussetWeld is
            // false, and mbCreateGussetWeld decides whether they are enabled.
            if (HasGussetWeld == false)
            {
                Parts.Add(new WeldRowStraight(bracegusset, bracegusset2, sb1GussetWeldThickness, sb1GussetWeldDescription) { IsEnable = mbCreateGussetWeld });

                Parts.Add(new WeldRowStraight(bracegusset, bracegusset3, sb1GussetWeldThickness, sb1GussetWeldDescription) { IsEnable = mbCreateGussetWeld });
                Parts.Add(new WeldRowStraight(bracegusset2, bracegusset4, sb1GussetWeldThickness, sb1GussetWeldDescription) { IsEnable = mbCreateGussetWeld });
            }


            // When HasFlangeWeld is false, each gusset gets a disabled weld to one socket part:
            // gusset 1 to Parts[0], 2 to Parts[1], 3 to Parts[2] and 4 to Parts[3].
            if (HasFlangeWeld == false)
            {
                Parts.Add(new WeldRowStraight(bracegusset2, socket.Parts[1] as IUserInputPart, mb1GussetWeldThickness) { IsEnable = false });

                Parts.Add(new WeldRowStraight(bracegusset, (socket.Parts[0] as TermplateGusset), mb1GussetWeldThickness) { IsEnable = false });
                Parts.Add(new WeldRowStraight(bracegusset4, (socket.Parts[3] as IUserInputPart), mb1GussetWeldThickness) { IsEnable = false });

                Parts.Add(new WeldRowStraight(bracegusset3, (socket.Parts[2] as IUserInputPart), mb1GussetWeldThickness) { IsEnable = false });
            }



            // Both sides' bolts share the first side's diameter, length, material and direction.
            BoltsSubFrame1 = new BoltFramePlate[SubFrame1.Length]; ;
            for (int i = 0; i < SubFrame1.Length; i++)
            {
                var bolt = BoltData.Singel.CreateNewBolt(sb1Diameter, sb1BoltLength, rectangle2.Vertice2, true);
                bolt.Material = matBolt;
                bolt.DirectionType = sb1BoltDir;
                // Laid on the socket, through it and the brace.
                (bolt.Plate, bolt.Frame) = (socket, SubFrame1[i]);
                Parts.Add(bolt);
                BoltsSubFrame1[i] = bolt;

            }

            BoltsSubFrame2 = new BoltFramePlate[SubFrame2.Length]; ;
            for (int i = 0; i < SubFrame2.Length; i++)
            {
                var bolt = BoltData.Singel.CreateNewBolt(sb1Diameter, sb1BoltLength, rectangle2.Vertice2, true);
                bolt.Material = matBolt;
                bolt.DirectionType = sb1BoltDir;
                (bolt.Plate, bolt.Frame) = (socket2, SubFrame2[i]);
                Parts.Add(bolt);
                BoltsSubFrame2[i] = bolt;

            }
            // Cuts are added last, after every other part.
            CreateCut();

        }

        /// <summary>
        /// Each side's braces end at a main frame's face, a weld off it, as at the brace end
        /// (BraceConnectionEnd.CreateCut).
        /// </summary>
        protected virtual void CreateCut()
        {
            // Unlike BraceConnectionEnd's FaceCut, each brace gets a single cut against every main
            // frame, all at offset 0.
            foreach (var brace in SubFrame1.Concat(SubFrame2))
                Parts.Add(new CutFrameElementPlane(new CutFrame(brace, brace.GetWeldLenght(), 0, default, PlaneCutOptionMulti.partialrayparallel), mainFrame.Select(main => new CutMain(main, 0, PlaneCutOptionMulti.partialrayparallel)).ToArray()));
        }



        public override string ConnectionType => "Brace-Connection-TwoSide-p2";

        /// <summary>
        /// Sizes the sockets from the first brace's section and the bolts from the plates they
        /// join, as the end connection does.
        /// </summary>
        public override void SetDefaults()
        {
            SetDefaultsBase();
            // Only the first brace of the first side is read. With no brace or no section, only
            // SetDefaultsBase runs.
            var section = SubFrame1?.FirstOrDefault()?.ActualSection;
            if (section == null)
                return;
            BoltLibraryItem bolt;
            (sbPlate1Width, sbPlate1Height, sbPlate1Thickness, bolt) = BraceConnectionEnd.SocketSizes(section);
            // The gussets take the socket's thickness.
            sb1GussetThickness = sbPlate1Thickness;
            (sb1Diameter, sb1BoltLength) = (bolt.BoltDiameter, bolt.BoltLength);
            // A bolt material that is already set is kept; otherwise BoltGroupB is used.
            matBolt = matBolt ?? BoltMaterial.BoltGroupB;
        }

    }


}

using System.Linq;
using System.Numerics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Saving;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using UnitConversionLib;

namespace ZENTEZO.Structures.Connections.Brace
{
    /// <summary>
    /// Brace connection at a member end. It has a main plate with one gusset above and one below,
    /// one socket and one bolt per sub-frame.
    /// </summary>
    public class BraceConnectionEnd : ConnectionBraceBase
    {

        public BraceConnectionEnd() : base()
        {

        }

        public override void CreateSampleConnection()
        {
          
        }
        public BraceGusset BracePlate { get; set; }
        public BoltFramePlate[] BoltsSubFrame { get; set; }

        public override void SetPartsInner()
        {
            if (sbPlate1Thickness <= 0)
                SetDefaults();
            var plate = new PartPlate();

            var socket = new Plate(p1: Vector(-0, 0, -sbPlate1Width / 2), p2: Vector(-0, -0, sbPlate1Width / 2), p3: Vector(sbPlate1Height, 0, sbPlate1Width / 2), p4: Vector(sbPlate1Height, 0, -sbPlate1Width / 2), thickness: sbPlate1Thickness)
            {
                ColorRGB = System.Drawing.Color.Gray
            };
            

            if (sbPlate1Pipe != null)
            {
                socket = new Plate(p1: Vector(-0, 0, -sbPlate1Width / 2), p2: Vector(-0, -0, sbPlate1Width / 2), p3: Vector(sbPlate1Height, 0, sbPlate1Width / 2), p4: Vector(sbPlate1Height, 0, -sbPlate1Width / 2), thickness: sbPlate1Thickness)
                {
                    ColorRGB = System.Drawing.Color.Gray
                };
                plate.Parts.Add(sbPlate1Pipe);

            }





            
            // The second gusset is a clone, so both share curve, border offsets and thickness.
            // The gussets stand on the main frame (their chord) round the braces, on the main plate
            // between the main frame and the first brace.
            var bracegusset = new BraceGusset(mainFrame[0], plate, SubFrame) { GussetCurveDescription = braceCurveSim1, BrdrPrtOfsetXMax = BrdrPrtOfsetBrace, BrdrPrtOfsetXMin = BrdrPrtOfsetBrace, Thickness = sb1GussetThickness };

            SetSocketGusset(mainFrame, SubFrame[0], plate, bracegusset, socket, sb1GussetThickness);
            var bracegusset2 = bracegusset.Clone();
            bracegusset2.OutOfPlaneOfset = -bracegusset.OutOfPlaneOfset;

            plate.PlaceAbove(bracegusset);
            plate.PlaceBelow(bracegusset2);

            plate.RotateAround(bracegusset, 0, Vector3.UnitY);
            plate.RotateAround(bracegusset2, 0, Vector3.UnitY);

            BracePlate = bracegusset;
            SizeMainPlate(plate, bracegusset, bracegusset2, sbPlate1Thickness);
            
            plate.Name = "mainplate";
            Parts.Add(plate);
            PartPlate = plate;

            // The 2D rotation setup below takes the socket's last part as a BraceGusset and uses
            // SubFrame[0]. SubFrame must therefore hold at least one frame.
            socket.Name = "socket1";
            socket.Orientation = plate.Orientation;
            socket.PlaceAbove(bracegusset);
            socket.PlaceBelow(bracegusset2);
            PlaceSocketOnBrace(mainFrame, socket, plate, SubFrame[0]);
          
            

            

            

            ((socket.Parts.Last() as BraceGusset).Plates.First() as Plate).Is2DRotionForm = true;

            ((socket.Parts.Last() as BraceGusset).Plates.First() as Plate).MirrorAxis2ddRotate = SubFrame[0].Orientation.XAxis;

            Parts.Add(socket);


          


            


            // One bolt per sub-frame, all with the same sb1 diameter, length and direction.
            BoltsSubFrame = new BoltFramePlate[SubFrame.Length]; ;
            for (int i = 0; i < SubFrame.Length; i++)
            {
                var bolt = BoltData.Singel.CreateNewBolt(sb1Diameter, sb1BoltLength, rectangle2.Vertice2, true);
                bolt.Material = matBolt;
                bolt.DirectionType = sb1BoltDir;
                // Laid on the socket, through it and the brace.
                (bolt.Plate, bolt.Frame) = (socket, SubFrame[i]);
                Parts.Add(bolt);
                BoltsSubFrame[i] = bolt;

            }

            CreateCut();

        }

        protected virtual void CreateCut()
        {
            // Each brace ends at a main frame's face, a weld off it; between two main frames, at
            // the face that then cuts it least, far enough off it to clear the other's face too.
            foreach (var brace in SubFrame)
            {
                var cut = mainFrame.Select(main => FaceCut(main, brace)).OrderBy(c => c.along).First();
                Parts.Add(new CutFrameElementPlane(new CutFrame(brace, brace.GetWeldLenght(), 0, default, PlaneCutOptionMulti.partialrayparallel), new CutMain(cut.main, (float)cut.ofset, PlaneCutOptionMulti.partialrayparallel)));
            }
        }

        /// <summary>
        /// The brace's cut parallel to the main frame's face, a weld off it: how much further off
        /// it must lie for the brace's section (its half extent across it in the braces' plane)
        /// to clear every other main frame's face a weld off, and how far up the brace, from its
        /// end on the main frames, that puts it on the brace's axis.
        /// </summary>
        (Frame main, double ofset, double along) FaceCut(Frame main, Frame brace)
        {
            var near = main.DistanceToAxis(brace.DrawStart) <= main.DistanceToAxis(brace.DrawEnd) ? brace.DrawStart : brace.DrawEnd;
            var up = (brace.DrawStart + brace.DrawEnd - near * 2).Normalize();
            var across = mainFrame[0].DirectionX.Cross(up).Normalize().Cross(up);
            double h = brace.HalfExtent(across), weld = brace.GetWeldLenght();
            ZENTEZO.Graphics.Vector3d way(Frame f) => (up - f.DirectionX.Normalize() * f.DirectionX.Normalize().Dot(up)).Normalize();
            // How far off the brace's end, along the way out of it, a frame's face lies, a weld on.
            double face(Frame f) => (f.DrawStart - near).Dot(way(f)) + f.HalfExtent(way(f)) + weld;
            // Each edge of the brace clears another frame's face up to a point; the plane passes it.
            var ofset = System.Math.Max(0, mainFrame.Where(f => f != main).SelectMany(f => new[] { h, -h }.Select(s => (face(f) - s * across.Dot(way(f))) / up.Dot(way(f)) * up.Dot(way(main)) + s * across.Dot(way(main)) - face(main))).DefaultIfEmpty(0).Max());
            return (main, ofset, (face(main) + ofset) / up.Dot(way(main)));
        }



        public override string ConnectionType => "Brace-Connection-Base-p2";

        /// <summary>
        /// Sizes the socket, gussets and bolts from the brace's section (SocketSizes).
        /// </summary>
        public override void SetDefaults()
        {
            SetSocketDefaults(SubFrame?.FirstOrDefault());
        }

        /// <summary>
        /// A socket sized from the brace's section: its outline's width and depth, its flange (or
        /// wall) thickness rounded up to whole mm (the gussets take it too), and the plate-to-plate
        /// bolt through the socket and a gusset, the shortest standard bolt for both plates plus 25.
        /// </summary>
        internal static (float width, float height, float thickness, BoltLibraryItem bolt) SocketSizes(SectionDesigner.GeometricSection section)
        {
            float t = (float)System.Math.Ceiling(System.Math.Max(section.tf, section.GetMaxThicknes()));
            return ((float)section.gamawidth(), (float)section.gamadepth(), t, BoltLibrary.GetBoltMin(t + t + 25, BoltLibrary.StandartBoltLenghtList));
        }

        /// <summary>
        /// The end gusset is the last child of the first selected inner part. The cut angle is
        /// converted from degrees, so 30° gives about 0.5236 rad. The upper angle is 0 and both cut
        /// heights equal the full gusset height.
        /// </summary>
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            var gussetend = ((BraceGusset)((PartPlate)SelectetInnerpart[0]).Children.Last());

            ConnectionOrentationFix = sb1LowerCutAngle * GlobalPhysicalValues.degToRad * 1f;
            gussetend.sbLowerCutAngle = sb1LowerCutAngle * GlobalPhysicalValues.degToRad * 1f;


            gussetend.sbLowerCutHeigth = gussetend.Height;
            gussetend.sbUpperCutAngle = 0;
            gussetend.sbUpperCutHeigth = gussetend.Height;

            gussetend.sbLowerCutAngle = sb1LowerCutAngle * GlobalPhysicalValues.degToRad;
            gussetend.sbUpperCutHeigth = gussetend.Height;
            gussetend.sbUpperCutAngle = 0;

        }

        public override void WriteConnection(StringDataWriter writer)
        {
            base.WriteConnection(writer);
        }

        public override void ReadConnectionConnection(StringDataReader reader, string[] data, int startindex)
        {
            base.ReadConnectionConnection(reader, data, startindex);
        }

        /// <summary>
        /// Marks the newer save format. Reading and writing go to the base class.
        /// </summary>
        public override bool IsNewSaveConnection()
        {
            return true;
        }

    
    }


}

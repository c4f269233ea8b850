/*
 * Builds a brace connection at a main frame in which a main plate with two gussets and one socket
 * takes the braces. SetPartsInner sizes the parts through SetDefaults when no socket thickness is
 * set, and may move mbPosition toward the frame's end. It builds the gussets on either side of the
 * main plate with a socket on their left, and turns the plate's parts half round when the braces
 * head against the main frame's Z axis. It then sizes the plate, lays the socket on the first
 * brace and adds one bolt per brace. CreateCut stores a three-point frame area from the resulting
 * orientation and mbPosition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using ZENTEZO.Numerics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.Brace;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Brace;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using UnitConversionLib;

namespace ZENTEZO.Structures.Connections.Brace
{
    public partial class BraceCornerConnectionPlate : ConnectionBraceBase
    {

        public BraceCornerConnectionPlate() : base()
        {

        }

        /// <summary>
        /// Always listed in the menu.
        /// </summary>
        public override bool IsVisibleForMenü()
        {
            return true;
        }

        public override void CreateSampleConnection()
        {

        }

        public PartPlate MainPlate { get; set; }

        /// <summary>
        /// Passes the main frame and braces to the base's single-frame overload, which stores them
        /// and creates the connection.
        /// </summary>
        public void CreateConnection(Frame mainframe, PartPlate mainplate, params Frame[] subframe)
        {
            base.CreateConnection(mainframe, subframe);
        }

        /// <summary>
        /// Assigns the import parameters and always reports success.
        /// </summary>
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            AssignConnectionCreaterParameters(parameters);
            return true;
        }
        public BraceGusset BracePlate { get; set; }
        public BoltFramePlate[] BoltsSubFrame { get; set; }

        public override void SetPartsInner()
        {
            if (sbPlate1Thickness <= 0)
                SetDefaults();
            // A new main plate is made on every build. The connection and socket orientations are
            // read from it further down.
            MainPlate = new PartPlate();

            var socket = new Plate(p1: Vector(-0, 0, -sbPlate1Width / 2), p2: Vector(-0, -0, sbPlate1Width / 2), p3: Vector(sbPlate1Height, 0, sbPlate1Width / 2), p4: Vector(sbPlate1Height, 0, -sbPlate1Width / 2), thickness: sbPlate1Thickness)
            {
                ColorRGB = System.Drawing.Color.Gray
            };

            // Example: socket thickness 10, mbPosition 500 and a main plate length of 200 give
            // −10.1 + (500 − 100) = 389.9. That value goes to Extent with the line's origin and
            // direction, and the result becomes mbPosition.
            if (mbSetPlateToEndOfFrame)
            {
                var frame = mainFrame[0];

                mbPosition = frame.Line.Extent(frame.Line.Origin, frame.Line.Direction, -sbPlate1Thickness * 1.01f  + (mbPosition-MainPlate.Length /2));

            }

            if (sbPlate1Pipe != null)
            {
                socket = new Plate(p1: Vector(-0, 0, -sbPlate1Width / 2), p2: Vector(-0, -0, sbPlate1Width / 2), p3: Vector(sbPlate1Height, 0, sbPlate1Width / 2), p4: Vector(sbPlate1Height, 0, -sbPlate1Width / 2), thickness: sbPlate1Thickness)
                {
                    ColorRGB = System.Drawing.Color.Gray
                };
                MainPlate.Parts.Add(sbPlate1Pipe);

            }


            var bracegusset = new BraceGusset(mainFrame[0], MainPlate, SubFrame) { GussetCurveDescription = braceCurveSim1, BrdrPrtOfsetXMax = BrdrPrtOfsetBrace, BrdrPrtOfsetXMin = BrdrPrtOfsetBrace, Thickness = sb1GussetThickness };

            // As at the brace end (BraceConnectionEnd): the gussets on the main frame round the
            // braces, either side of the main plate.
            SetSocketGusset(mainFrame, SubFrame[0], MainPlate, bracegusset, socket, sb1GussetThickness);
            var bracegusset2 = bracegusset.Clone();
            bracegusset2.OutOfPlaneOfset = -bracegusset.OutOfPlaneOfset;

            MainPlate.PlaceAbove(bracegusset);
            MainPlate.PlaceBelow(bracegusset2);

            MainPlate.Name = "mainplate";
            Parts.Add(MainPlate);

            socket.Name = "socket1";
            socket.PlaceAbove(bracegusset);
            socket.PlaceBelow(bracegusset2);

            // This is a socket copy of gusset 1 with every plate and bolt disabled, added to the
            // socket's parts.
            var bracegussetsocket2 = bracegusset.Clone();





            for (int i = 0; i < bracegussetsocket2.Plates.Count; i++)
            {
                bracegussetsocket2.Plates[i].IsEnable = false;
            }
            for (int i = 0; i < bracegussetsocket2.Bolts.Count; i++)
            {
                bracegussetsocket2.Bolts[i].IsEnable = false;
            }
            socket.Parts.Add(bracegussetsocket2);

            // to prevent line intersection
            socket.Width += -Math.Sign(socket.Width) * 0.001f;
            socket.PlaceLeftOf(MainPlate);

            Parts.Add(socket);

            BracePlate = bracegusset;

            socket.PlaceLeftOf(MainPlate);

            // The plate and the connection start on the main frame's orientation. The socket does
            // too only without sbPlate1Inplate, and it takes the plate's orientation further down
            // in any case.
            MainPlate.Orientation = mainFrame[0].Orientation;
            Orientation = mainFrame[0].Orientation;

            if (sbPlate1Inplate is null)
            {
                socket.Orientation = mainFrame[0].Orientation;
            }

            

            // For unit axes, a dot product below -0.5 means the brace leaves the main frame within
            // 60° of its -Z axis. In that case the parts turn 180° about the plate Y axis, X and Z
            // reversed.
            if(Vector3.Dot(mainFrame[0].Orientation.ZAxis,BraceAway)< -0.5 )
            {
                // Rotating by π about Y turns X and Z round. The plate's orientation gets the same
                // two axes negated with Y kept, so it stays right-handed.
                MainPlate.RotateParts(Math.PI, MainPlate.Orientation.YAxis);

                var orentm = MainPlate.Orientation;


                orentm.SetXAxis(-orentm.XAxis);
                orentm.SetZAxis(-orentm.ZAxis);
                MainPlate.Orientation = orentm;
               
            }

            // The connection and socket follow the plate's orientation, whether flipped or not.
            Orientation = MainPlate.Orientation;

            socket.Orientation = MainPlate.Orientation;
            // The main plate takes the gussets' outline, the socket lies on the brace's end.
            SizeMainPlate(MainPlate, bracegusset, bracegusset2, sbPlate1Thickness);
            PlaceSocketOnBrace(mainFrame, socket, MainPlate, SubFrame[0]);
            BoltsSubFrame = new BoltFramePlate[SubFrame.Length];
            for (int i = 0; i < SubFrame.Length; i++)
            {
                var bolt = BoltData.Singel.CreateNewBolt(sb1Diameter, sb1BoltLength, rectangle2.Vertice2, true);
                bolt.Material = matBolt;
                bolt.DirectionType = sb1BoltDir;
                // Laid on the socket, through it and the brace.
                (bolt.Plate, bolt.Frame) = (socket, SubFrame[i]);
                Parts.Add(bolt);
                BoltsSubFrame[i] = bolt;
                // Each bolt takes its brace's orientation.
                BoltsSubFrame[i].Orientation = SubFrame[i].Orientation;
            }

            ((socket.Parts.Last() as BraceGusset).Plates.First() as Plate).Is2DRotionForm = true;
            ((socket.Parts.Last() as BraceGusset).Plates.First() as Plate).MirrorAxis2ddRotate = SubFrame[0].Orientation.XAxis;


            CreateCut();

        }

        protected virtual void CreateCut()
        {
            // Stores one frame area of three points; its shape depends on whether the main frame's
            // profile is a tube.
            List<FrameAreaTekla> frames = new List<FrameAreaTekla>();

            // After this loop, corners holds the corners of the socket the gusset stands on, in
            // global coordinates (a copy: the socket keeps its own).
            var mainplate = BracePlate.Plates.OfType<Plate>().First();

            var corners = mainplate.CornerPoints.ToArray();
            for (int i = 0; i < corners.Length; i++)
            {
                corners[i] = Orientation.LocalToGlobal(corners[i]);
            }

            var maintekla = (mainFrame[0] as Frame);
            var pos = Orientation.Origin;

            var dir = Orientation.XAxis;
            if (maintekla.profilData.Type == PhysicalProfilType.Tube)
            {
                // Example: mbPosition 100 and a largest corner distance of 50 from the line
                // through the origin along X give x = 100 + 60 = 160. The points are dir·x and
                // that point moved 30 along −Y and 30 along Z.
                float x = mbPosition;
                {
                    x += corners.Select(c => Vector3.Cross(c - pos, Vector3.Normalize(dir)).Length()).Max() * 1.2f;
                }
                frames.Add(new FrameAreaTekla(new List<Vector3>() { dir * x, dir * x + Orientation.YAxis * -30,
                    dir * x + Orientation.ZAxis * 30 }));

            }
            else
            {
                // auszug is never less than Radius.
                var auszug = mathV.ZVector2(Orientation.YAxis, 30).Length();
                if (auszug < Radius)
                {
                    auszug = Radius;
                }

                // The three points are the origin moved mbPosition along X; that point plus 300
                // along X and 30 along −Y; and that point plus 30 along Y plus auszug along the
                // normalized Y minus X direction.
                frames.Add(new FrameAreaTekla(new List<Vector3>() { Orientation.Origin + Orientation.XAxis * mbPosition, pos + dir * mbPosition + Orientation.XAxis * 300 + Orientation.YAxis * -30,
                    pos + dir * mbPosition + Orientation.YAxis * 30 + Vector3.Normalize( Orientation.YAxis-Orientation.XAxis)*auszug }));
            }
            // Replaces the stored frame-area list on each call.
            TeklaAllFrame = frames;
        }

        /// <summary>
        /// Sizes the socket, gussets and bolts from the brace's section.
        /// </summary>
        public override void SetDefaults()
        {
            SetSocketDefaults(SubFrame?.FirstOrDefault());
        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            // Each constraint pass resets the plate position mode to MaindGussetPlatePositionFix.
            mbPlatePositionMode = MaindGussetPlatePositionFix;



        }

        #region Import

        /// <summary>
        /// Only the main frame is exported as a constructor parameter.
        /// </summary>
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return new ConnectionCreaterParameterBase[] { new CustomConnectorParameterBase(mainFrame) };
        }

        #endregion

    }

}

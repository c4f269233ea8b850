using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using System.Numerics;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;

namespace ZENTEZO.Structures.Connections.Brace
{
    public abstract partial class ConnectionBraceBase
    {
        // The socket of the brace connection: plate 1 (its sizes, the pipe or inner plate it
        // carries), the gusset outline and border offset, and the bolts through it.

        /// <summary>
        /// Width, height and thickness of socket plate 1.
        /// </summary>
        public float sbPlate1Width { get; set; }

        public float sbPlate1Height { get; set; }

        public float sbPlate1Thickness { get; set; }

        /// <summary>
        /// The pipe socket plate 1 carries (none: a plain plate).
        /// </summary>
        public Part sbPlate1Pipe { get; set; }

        /// <summary>
        /// The gusset outline of side 1 and the border offset of the brace gussets.
        /// </summary>
        public GussetCurveDescription braceCurveSim1 { get; set; } = new GussetCurveDescription();

        public float BrdrPrtOfsetBrace { get; set; }

        /// <summary>
        /// Diameter, length, material and direction of the bolts of side 1, and the rectangle
        /// (in the socket's axes) whose second corner they are put at.
        /// </summary>
        public float sb1Diameter { get; set; }

        public float sb1BoltLength { get; set; }

        public BoltMaterial matBolt { get; set; }

        public BoltDirectionType sb1BoltDir { get; set; }

        public PlateRectangle rectangle2 { get; set; } = new PlateRectangle();

        /// <summary>
        /// The main plate of the connection.
        /// </summary>
        public PartPlate PartPlate { get; set; }

        /// <summary>
        /// A point (or direction) in the socket's axes.
        /// </summary>
        protected Vector3 Vector(float x, float y, float z)
        {
            return new Vector3(x, y, z);
        }

        /// <summary>
        /// The lower cut angle of the end gusset (degrees), and the turn it gives the connection
        /// (radians).
        /// </summary>
        public float sb1LowerCutAngle { get; set; }

        public float ConnectionOrentationFix { get; set; }

        /// <summary>
        /// The inner parts selected in the connection (the main plate first).
        /// </summary>
        public List<ConnectionElement> SelectetInnerpart { get; } = new List<ConnectionElement>();

        /// <summary>
        /// Takes the main frames back from the import parameters; frames the parameters do not
        /// carry are kept.
        /// </summary>
        protected void AssignConnectionCreaterParameters(ConnectionCreaterParameterBase[] parameters)
        {
            var p = parameters?.OfType<CustomConnectorParameterBase>().FirstOrDefault();
            if (p == null)
                return;
            mainFrame = p.GetGroup(0) ?? mainFrame;
            SubFrame = p.GetGroup(1) ?? SubFrame;
        }
    
        /// <summary>
        /// The gussets the first brace of a group may take.
        /// </summary>
        public List<Part> PossibleGussetsOfInitBrace { get; } = new List<Part>();

        /// <summary>
        /// The gusset the first brace on the main frames takes, made once: on the first main frame
        /// round the braces, the first brace over it its section's depth.
        /// </summary>
        protected BraceGusset InitBraceGusset()
        {
            if (PossibleGussetsOfInitBrace.Count == 0)
                PossibleGussetsOfInitBrace.Add(new BraceGusset(SubFrame[0], mainFrame[0]) { asal = SubFrame, Thickness = sb1GussetThickness, FrameLenght = sbPlate1Height, BracePositionInterval = new ZENTEZO.UnitConversionLib.UnitConvertares.Interval(FaceClearance(mainFrame, SubFrame[0], SubFrame[0].Width / 2)) });
            return PossibleGussetsOfInitBrace[0] as BraceGusset;
        }

        /// <summary>
        /// That gusset as thick as the brace's wall, rounded up, and the brace's depth over it
        /// (BraceConnectionEnd.SocketSizes).
        /// </summary>
        protected void SetInitBraceGussetDefaults()
        {
            if (SubFrame?.FirstOrDefault()?.ActualSection is SectionDesigner.GeometricSection section)
                (_, sbPlate1Height, sb1GussetThickness, _) = BraceConnectionEnd.SocketSizes(section);
        }

        /// <summary>
        /// A truss joint's plate on the chord as the truss joint's gusset (TrussConnection): as
        /// thick, round the braces, the brace its depth over 3/4" past the chord's face, a quarter
        /// of the chord's flange width beside them.
        /// </summary>
        protected void SizeChordBracePlate(BraceGusset plate)
        {
            if (sb1GussetThickness <= 0)
                SetInitBraceGussetDefaults();
            plate.Thickness = sb1GussetThickness;
            plate.FrameLenght = sbPlate1Height;
            plate.asal = SubFrame;
            plate.BracePositionInterval = new ZENTEZO.UnitConversionLib.UnitConvertares.Interval(3 / 4f) { Unit = ZENTEZO.UnitConversionLib.LengthUnit.LengthUnit.Inch };
            plate.SecondSideTopDistance = new ZENTEZO.UnitConversionLib.UnitConvertares.Interval(mainFrame[0].GetSections()[0].GetFlangeWidth() / 4);
            plate.FirstSideTopDistance = new ZENTEZO.UnitConversionLib.UnitConvertares.Interval(mainFrame[0].GetSections()[0].GetFlangeWidth() / 4);
        }

        /// <summary>
        /// The plates of the connections the brace shares with the main frames.
        /// </summary>
        protected PartPlate[] Findplates(Frame brace, Frame[] mainframes)
        {
            if (brace == null || mainframes == null)
                return new PartPlate[0];
            return brace.StructureElementDetails
                .Where(d => mainframes.Any(m => m != null && m.StructureElementDetails.Contains(d)))
                .SelectMany(d => d.JointParts).OfType<PartPlate>().ToArray();
        }

        /// <summary>
        /// The defaults every connection has (the base's own defaults).
        /// </summary>
        protected void SetDefaultsBase()
        {
            base.SetDefaults();
        }

        /// <summary>
        /// The defaults, and the socket, gussets and bolts sized from the brace's section
        /// (BraceConnectionEnd.SocketSizes).
        /// </summary>
        protected void SetSocketDefaults(Frame brace)
        {
            SetDefaultsBase();
            var section = brace?.ActualSection;
            if (section == null)
                return;
            BoltLibraryItem bolt;
            (sbPlate1Width, sbPlate1Height, sbPlate1Thickness, bolt) = BraceConnectionEnd.SocketSizes(section);
            sb1GussetThickness = sbPlate1Thickness;
            (sb1Diameter, sb1BoltLength) = (bolt.BoltDiameter, bolt.BoltLength);
            matBolt = matBolt ?? BoltMaterial.BoltGroupB;
        }

        /// <summary>
        /// The gusset on the main plate (between the first main frame and the brace) lies in the
        /// braces' plane on the main frame's face, bounded by the second main frame's (Chord2), on
        /// the main plate's and the socket's face, the brace over it the socket's length past
        /// where the socket clears the main frames' faces.
        /// </summary>
        internal static void SetSocketGusset(Frame[] mains, Frame brace, PartPlate plate, BraceGusset gusset, Plate socket, float gussetthickness)
        {
            plate.Frames.AddRange(new[] { mains[0], brace });
            gusset.Chord2 = mains.ElementAtOrDefault(1);
            gusset.FrameLenght = socket.Length;
            gusset.BracePositionInterval = new ZENTEZO.UnitConversionLib.UnitConvertares.Interval(FaceClearance(mains, brace, socket.Width / 2));
            gusset.OutOfPlaneOfset = (socket.Thickness + gussetthickness) / 2;
        }

        /// <summary>
        /// The main plate between the gussets takes their outline and axes, the socket's
        /// thickness.
        /// </summary>
        internal static void SizeMainPlate(PartPlate plate, BraceGusset gusset, BraceGusset gusset2, float thickness)
        {
            gusset.Create();
            gusset2.Create();
            plate.Orientation = gusset.Orientation;
            plate.SetPlatePoints(gusset.PlatePoints);
            plate.Position = gusset.Position - gusset.Normal * gusset.OutOfPlaneOfset;
            plate.Thickness = thickness;
        }

        /// <summary>
        /// Lays the socket on the brace's end where the brace stands over the main plate (whose
        /// foot is on the main frame's face): in the plate's plane, from a weld past that face up
        /// the brace its height, its width across the brace about the brace's axis.
        /// </summary>
        internal static void PlaceSocketOnBrace(Frame[] mains, Plate socket, PartPlate plate, Frame brace)
        {
            var (start, up) = BraceStartOver(plate, brace, FaceClearance(mains, brace, socket.Width / 2));
            socket.MainDirection = up;
            socket.Normal = plate.Normal;
            socket.TopDirection = plate.Normal.Cross(up);
            socket.Position = start - socket.TopDirection * (socket.Width / 2);
        }

        /// <summary>
        /// Where a plate across the brace starts over the plate standing on the main frame's face
        /// (its foot): on the brace's axis, a weld past where the plate clears the main frames'
        /// faces (the clearance past where the axis meets the foot's face), and the way up the
        /// brace.
        /// </summary>
        internal static (ZENTEZO.Graphics.Vector3d start, ZENTEZO.Graphics.Vector3d up) BraceStartOver(PartPlate plate, Frame brace, double clearance)
        {
            var near = plate.Position.DistanceTo(brace.DrawStart) < plate.Position.DistanceTo(brace.DrawEnd) ? brace.DrawStart : brace.DrawEnd;
            var up = (brace.DrawStart + brace.DrawEnd - near * 2).Normalize();
            var face = (plate.Position - near).Dot(plate.TopDirection) / up.Dot(plate.TopDirection);
            return (near + up * (face + clearance + brace.GetWeldLenght()), up);
        }

        /// <summary>
        /// How far up the brace, past where its axis meets the first main frame's face, a plate of
        /// the half width across it (in the braces' plane) clears every main frame's face (the
        /// frame's section half extent off its axis, square to it towards the brace): with one
        /// main frame, the half width x cot of their angle.
        /// </summary>
        internal static double FaceClearance(Frame[] mains, Frame brace, double halfwidth)
        {
            var near = mains[0].DistanceToAxis(brace.DrawStart) <= mains[0].DistanceToAxis(brace.DrawEnd) ? brace.DrawStart : brace.DrawEnd;
            var up = (brace.DrawStart + brace.DrawEnd - near * 2).Normalize();
            var across = mains[0].DirectionX.Cross(up).Normalize().Cross(up);
            double clear(Frame f, double w)
            {
                var c = f.DirectionX.Normalize();
                var m = (up - c * c.Dot(up)).Normalize();
                return (f.HalfExtent(m) + w * System.Math.Abs(across.Dot(m)) - (near - f.DrawStart).Dot(m)) / up.Dot(m);
            }
            return mains.Where(f => f != null).Max(f => clear(f, halfwidth)) - clear(mains[0], 0);
        }

        /// <summary>
        /// The pipe braces' plates on the gusset's face (the other face when changedir), each
        /// the socket's height over the gusset from its brace's end, as thick as the gusset.
        /// </summary>
        protected PipeBracePlate[] LayPipePlates(BraceGusset gusset, bool changedir)
        {
            Parts.Add(gusset);
            var plates = SubFrame.Select(brace => new PipeBracePlate(brace, gusset) { HOut = sbPlate1Height, Thickness = sb1GussetThickness, ischangedir = changedir }).ToArray();
            foreach (var plate in plates)
                Parts.Add(plate);
            return plates;
        }

        /// <summary>
        /// Each pipe brace's bolts through its plates and the gusset, laid on its first plate.
        /// </summary>
        protected BoltPlatePlate[] BoltPipePlates(BraceGusset gusset, params PipeBracePlate[][] sides)
        {
            var bolts = SubFrame.Select((brace, i) => new BoltPlatePlate(sides.Select(side => (PartPlate)side[i]).Append(gusset).ToArray())).ToArray();
            foreach (var bolt in bolts)
                Parts.Add(bolt);
            return bolts;
        }

        /// <summary>
        /// Each pipe brace ends where its plate does over the gusset: cut parallel to the main
        /// frame's face, a weld and the plate's height off it along the brace.
        /// </summary>
        protected void CutPipeEnds(PipeBracePlate[] plates)
        {
            foreach (var plate in plates)
                Parts.Add(PipeEndCut(mainFrame[0], plate));
        }

        internal static CutFrameElementPlane PipeEndCut(Frame main, PipeBracePlate plate)
        {
            return new CutFrameElementPlane(new CutFrame(plate.Frame, (float)((plate.Position - plate.MainPlate.Position).Dot(plate.MainPlate.TopDirection) + plate.HOut * plate.MainDirection.Dot(plate.MainPlate.TopDirection)), 0, default, PlaneCutOptionMulti.partialrayparallel), new CutMain(main, 0, PlaneCutOptionMulti.partialrayparallel));
        }
    }
}

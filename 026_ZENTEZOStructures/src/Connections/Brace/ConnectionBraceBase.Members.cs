using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using System.Numerics;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;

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
                PossibleGussetsOfInitBrace.Add(new BraceGusset(SubFrame[0], mainFrame[0]) { asal = SubFrame, Thickness = sb1GussetThickness, FrameLenght = sbPlate1Height });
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
        /// Lays the socket on the brace's end where the brace stands over the main plate (whose
        /// foot is on the main frame's face): in the plate's plane, from a weld past that face up
        /// the brace its height, its width across the brace about the brace's axis.
        /// </summary>
        protected void PlaceSocketOnBrace(Plate socket, PartPlate plate, Frame brace)
        {
            var near = plate.Position.DistanceTo(brace.DrawStart) < plate.Position.DistanceTo(brace.DrawEnd) ? brace.DrawStart : brace.DrawEnd;
            var up = (brace.DrawStart + brace.DrawEnd - near * 2).Normalize();
            var face = (plate.Position - near).Dot(plate.TopDirection) / up.Dot(plate.TopDirection);
            socket.MainDirection = up;
            socket.Normal = plate.Normal;
            socket.TopDirection = plate.Normal.Cross(up);
            socket.Position = near + up * (face + brace.GetWeldLenght()) - socket.TopDirection * (socket.Width / 2);
        }
    }
}

using System.Collections.Generic;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts;
using System.Numerics;
using System.Linq;
using ZENTEZO.Structures.Grids;

namespace ZENTEZO.Structures.Connections.Brace
{
    public abstract partial class ConnectionBraceTwoSideBase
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
        /// The pipe socket plate 2 carries, and the gusset outline of side 2.
        /// </summary>
        public Part sbPlate2Pipe { get; set; }

        public GussetCurveDescription braceCurveSim2 { get; set; } = new GussetCurveDescription();

        /// <summary>
        /// The brace keys of the connection and what each stands for (the weld its gussets take);
        /// braceboltsKey is the key of the bolted braces.
        /// </summary>
        public string braceboltsKey { get; set; } = "bracebolts";

        public Dictionary<string, BraceKeyDetail> BraceKeyDetailDict { get; } = new Dictionary<string, BraceKeyDetail> { ["bracebolts"] = new BraceKeyDetail() };

        /// <summary>
        /// Whether the gussets (to each other) and the flanges (gussets to sockets) are already
        /// welded; the connection adds the welds only when they are not. mbCreateGussetWeld
        /// switches on the gusset welds it adds.
        /// </summary>
        public bool HasGussetWeld { get; set; }

        public bool HasFlangeWeld { get; set; }

        public bool mbCreateGussetWeld { get; set; }

        /// <summary>
        /// Weld sizes of the gusset welds (side 1) and of the gusset-to-socket welds, and the
        /// description of the gusset welds.
        /// </summary>
        public float sb1GussetWeldThickness { get; set; }

        public float mb1GussetWeldThickness { get; set; }

        public string sb1GussetWeldDescription { get; set; }

        /// <summary>
        /// Takes the three frame groups back from the import parameters, in the order they were
        /// written (main, side 1, side 2); groups the parameters do not carry are kept.
        /// </summary>
        protected void AssignConnectionCreaterParameters(ConnectionCreaterParameterBase[] parameters)
        {
            var p = parameters?.OfType<CustomConnectorParameterBase>().FirstOrDefault();
            if (p == null)
                return;
            mainFrame = p.GetGroup(0) ?? mainFrame;
            SubFrame1 = p.GetGroup(1) ?? SubFrame1;
            SubFrame2 = p.GetGroup(2) ?? SubFrame2;
        }
    
        /// <summary>
        /// The defaults every connection has (the base's own defaults).
        /// </summary>
        protected void SetDefaultsBase()
        {
            base.SetDefaults();
        }

        /// <summary>
        /// Builds the connection's parts.
        /// </summary>
        protected void Build()
        {
            SetParts();
        }

        /// <summary>
        /// Takes the level the main frame now stands at: the highest level of the model at or below
        /// its lower end.
        /// </summary>
        protected void CheckChangeLevel()
        {
            var main = mainFrame?.FirstOrDefault();
            if (main == null || Structure == null)
                return;
            var z = System.Math.Min(main.DrawStart.Z, main.DrawEnd.Z);
            Level = Structure.gridlevel.Where(x => x.BaseHeight <= z).OrderByDescending(x => x.BaseHeight).FirstOrDefault() ?? Level;
        }
    }
}

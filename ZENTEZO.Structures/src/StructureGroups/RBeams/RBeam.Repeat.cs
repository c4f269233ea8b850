/*
 * Models a beam group defined by a start node and an end node. The two-point constructor first
 * runs the parameterless one, which sets up shared collections and properties but adds no nodes.
 * It then appends both nodes and sets up group numbering. Copies are either a shifted geometric
 * duplicate or a node-less instance that only receives properties.
 */
using System.Numerics;
using System.Runtime.ConstrainedExecution;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Media3D;
using CoreApi.Interfaces.FeNorm;
using CoreApi.Interfaces.Input;
using ZENTEZO.Data;
using ZENTEZO.Drawing;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.FiniteElements;
using ZENTEZO.FiniteElements.FiniteElements.FrameElements;
using ZENTEZO.FiniteElements.FiniteElements.StructuralGeometry;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Forms;
using ZENTEZO.Structures.Forms.Menus;
using ZENTEZO.Structures.Forms.Models;
using ZENTEZO.Structures.Forms.Properties;
using ZENTEZO.Structures.Forms.Selection;
using ZENTEZO.Structures.JsonUmberlla;
using ZENTEZO.Structures.Json;
using ZENTEZO.Structures.Resources.PropertiesEx;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Connectivity;
using ZENTEZO.Structures.StructureElements.Joints;
using ZENTEZO.Structures.StructureElements.Materials;
using ZENTEZO.Structures.StructureElements.PostProcessorResources;
using ZENTEZO.Structures.StructureElements.Properties;
using ZENTEZO.Structures.StructureGroups;

namespace ZENTEZO.Structures.StructureGroups.RBeams
{
    public class RBeam : StructureGroup
    {
        protected static string BeamKey = "Beams";
        protected static string PartBeamKeys = "PartBeam";


        public RBeam()
        {
            InitializeCommonCollections();
            InitializePropperties();
        }

        public override string MenuGroupType => "RBeam";


        internal override void CreateSampleElement()
        {
            // The sample is a beam of length 1 along the X axis, starting at the origin.
            CreateRBeam(new Vector3d(0, 0, 0), new Vector3d(1, 0, 0));
        }

        /// <summary>
        /// all loads work with master nodes - so theoretically just the master nodes lis would be here needed
        /// </summary>
        public RBeam(Vector3d node1, Vector3d node2) : this()
        {
            CreateRBeam(node1, node2);
            // Only this constructor sets up group numbering; the parameterless constructor and
            // CreateSampleElement do not.
            InitializeGroupNumberSetter();
        }


 
        /// <summary>
        /// Both accessors index Nodes directly, so CreateRBeam must have run first. Reading returns
        /// Position, while writing sets LocalPosition.
        /// </summary>
        public Vector3d StartPoint
        {
            get => Nodes[0].Position;
            set => Nodes[0].LocalPosition = value;
        }
        public Vector3d EndPoint
        {
            get => Nodes[1].Position;
            set => Nodes[1].LocalPosition = value;
        }

        /// <summary>
        /// Appends rather than replaces, so a second call leaves StartPoint and EndPoint on the
        /// first pair of nodes.
        /// </summary>
        public void CreateRBeam(Vector3d p1, Vector3d p2)
        {
            Nodes.Add(new Node(p1)); // mesher dependants related
            Nodes.Add(new Node(p2)); // mesher dependants related
        }


        public override StructureGroup CreateCopy(CopyData data)
        {
            // Shifts both ends by the same delta: start (0,0,0), end (1,0,0) and delta (2,0,0)
            // give a beam from (2,0,0) to (3,0,0).
            return new RBeam(StartPoint+data.Delta.AsVector3d(), EndPoint+ data.Delta.AsVector3d());
        }

        public override StructureGroup CreateCopyProperties()
        {
            // This copy has no nodes; only properties are carried over.
            var res = new RBeam();
            ApplyPropertiesToCopy(res);
            return res;
        }
    }
}

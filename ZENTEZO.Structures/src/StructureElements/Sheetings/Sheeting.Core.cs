using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.StructureElements.SurfaceElements;

namespace ZENTEZO.Structures.StructureElements.Sheetings
{
    public partial class Sheeting
    {
        public List<EdgeConstraint> Constraints { get; } = new List<EdgeConstraint>();

        public SurfaceEdgeConnectivityModel[] LastEdgeModels { get; set; }

        /// <summary>
        /// The corners of the sheeting outline.
        /// </summary>
        public Vector3d[] Vertices => Wires.Count == 0 ? new Vector3d[0] : Wires[0].GetPoints();

        Solid rawsolid;

        /// <summary>
        /// The sheeting's solid, built once.
        /// </summary>
        public Solid RawSolid => rawsolid ??= Createsolid();

        /// <summary>
        /// The sheeting's face: its outline.
        /// </summary>
        public SolidFaceBrep TestFace => new SolidFaceBrep(new CurveBrep(Vertices.Concat(Vertices.Take(1)).ToArray()));

        public SolidFaceBrep CenterFace => TestFace;

        /// <summary>
        /// Whether the automatic snow and wind loads load the sheeting (its editor's boxes); its
        /// load shape carries them.
        /// </summary>
        public bool IsSnowLoad { get; set; } = true;

        public bool IsWindLoad { get; set; } = true;
    }
}

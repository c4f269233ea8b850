using System.Linq;
using ZENTEZO.SolidL.Curves;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements
{
    // Values the callers of Wire set and read under these names.
    public partial class Wire
    {
        /// <summary>
        /// The wire's outline as one closed curve through its points.
        /// </summary>
        public Curves3dBase Curve => new ZENTEZO.SolidL.CurveBrep(GetPoints().Concat(GetPoints().Take(1)).ToArray());


        public double FlexiblityRatio { get; set; }

        public bool IsBound { get; set; }

        public bool IsSystemWire { get; set; }

        public double Prestrain { get; set; }

        public SurfaceElement parentelement { get; set; }

        public ZENTEZO.Graphics.Vector3d[] Points => GetPoints();

        public enum SearchWirePosition
        {
            Outer,
            Inner,
        }
    }
}

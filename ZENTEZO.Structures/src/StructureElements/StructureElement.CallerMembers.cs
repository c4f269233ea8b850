/*
 * Plain auto-properties with no logic behind them: each keeps exactly the value last assigned, and
 * until then holds zero, false or null.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureGroups;

namespace ZENTEZO.Structures.StructureElements
{
    // Values the callers of StructureElement set and read under these names.
    public partial class StructureElement
    {
        public float Ax { get; set; }

        public float Ay { get; set; }

        public NodeSt DirectionNode { get; set; }

        public SurfaceEntity[] Entities { get; set; }

        public BaseFeObject[] FEObjects { get; set; }

        public bool ISAxisAffected { get; set; }

        public bool IsLoadableElement { get; set; }

        public int MaterialType { get; set; }

        public int MoveNumber { get; set; }

        /// <summary>
        /// The array reference is stored as given, so later edits to the caller's array show
        /// through this property.
        /// </summary>
        public NodeSt[] MoveableNodes { get; set; }

        public string Name { get; set; }

        public StructureGroup ParentGroup { get; set; }


        public int Rotation { get; set; }

        public MatSlab[] _cuttetSlaps { get; set; }

        public FrameConcreteMaterial _material { get; set; }

        /// <summary>
        /// StructureElement's own methods neither fill nor clear it, so it keeps whatever value a
        /// caller stored last.
        /// </summary>
        public Curves3dBase cachedfinalcurve { get; set; }

        public string identifier { get; set; }

        public Vector3d normal { get; set; }

        public NodeSt origin { get; set; }
    }
}

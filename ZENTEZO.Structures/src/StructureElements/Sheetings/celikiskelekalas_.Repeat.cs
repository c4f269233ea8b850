/*
 * Part of the steel plank class, with private per-plank values xn, xo and t, plus geometry,
 * drawing-solid, outline and move members whose bodies here do no work.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.StructureElements.SurfaceElements.Edges;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Namings;
using FeMesher;
using ZENTEZO.FiniteElements;

namespace ZENTEZO.Structures.StructureElements.Sheetings
{
    public partial class celikiskelekalası: ShapeElementBase
    {
        private float xn;
        private float xo;

        static celikiskelekalası()
        {
        }

        internal float t;

        private void UpdateGeometry()
        {            
        }
        
        private Solid CreateDrawingSolid(DrawingSolidOption drawoption, bool useholes)
        {
            return null;
        }

        private Vector3d[][] GetOutlinePoints(Vector3d point, double offset)
        {
            return null;
        }

        /// <summary>
        /// The override never reads data, so the plank's start, end and outline stay where they
        /// are.
        /// </summary>
        public override void Move(CopyData data)
        {            
        }
    }
}

using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.StructureElements.SurfaceElements.Plates;
using ZENTEZO.Structures.StructureElements.SurfaceElements.Edges;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Sections;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Namings;
using FeMesher;
using ZENTEZO.FiniteElements;

namespace ZENTEZO.Structures.StructureElements.Sheetings
{
    public class celikiskelekalası: ShapeElementBase
    {
        private float xn;
        private float xo;

        static celikiskelekalası()
        {
        }

        public celikiskelekalası()
        {            
        }

        /// <summary>
        /// The start point, end point, width and height are ignored here, so B and H still read 0
        /// afterwards.
        /// </summary>
        public celikiskelekalası(Vector3d start, Vector3d end, float b,float h)
        {            
        }

        /// <summary>
        /// Thickness always reads as 0 and never reflects the field t.
        /// </summary>
        public override double GetThickness()
        {
            return 0;
        }

        internal float t;
        /// <summary>
        /// B always reads 0, and assigned values are discarded; H and Thicknes behave the same way.
        /// </summary>
        public float B 
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }
        
        public float H 
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public void createcelikiskelekalası(Vector3d start, Vector3d end, float b, float h)
        {           
        }        

        protected override void UpdateStructureElementInner()
        {
        }

        private void UpdateGeometry()
        {            
        }

        public override void Aling(PlaneD plane)
        {
        }

        public float Thicknes
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        /// <summary>
        /// Callers of the solid, drawing and outline methods always receive null and must check for
        /// it.
        /// </summary>
        public override Solid CreateConnectivityBoundSolidInner(double solidofset)
        {
            return null;
        }
        
        private Solid CreateDrawingSolid(DrawingSolidOption drawoption, bool useholes)
        {
            return null;
        }


        internal override Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption)
        {
            return null;
        }


        public override void CreateEntity()
        {
        }

        protected void CreateSheetingentitiy(bool useholes)
        {
        }

        private Vector3d[][] GetOutlinePoints(Vector3d point, double offset)
        {
            return null;
        }

        /// <summary>
        /// No copy is produced; callers get null.
        /// </summary>
        public override ICopyObject CreateCopy(CopyData data)
        {
            return null;
        }

        public override void Move(CopyData data)
        {            
        }

        protected override void DisconnectElementInner()
        {            
        }

        /// <summary>
        /// The element type is the enum's default value for every instance.
        /// </summary>
        public override ElementType ElementType { get { return default; } }
    }
}

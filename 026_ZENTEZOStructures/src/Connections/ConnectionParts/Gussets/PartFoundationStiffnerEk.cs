using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;
using System.ComponentModel;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    public class PartFoundationStiffnerEk : PartFoundationStiffner
    {
        public PartFoundationStiffnerEk() { }

        public Vector3d center { get; set; }

        public PartFoundationStiffnerEk(Frame column, FoundStiffDockEk dock, bool isstartnode)
        {
        }

        public ChamferBase ChamferOut { get; set; }
        public ChamferBase ChamferIn { get; set; }

        public float H { get; set; }
        public float B { get; set; }
        /// <summary>
        /// Ofset starts at 20 for a new stiffener, while H, B and NormalOfset start at 0.
        /// </summary>
        public float Ofset { get; set; } = 20;

        public float NormalOfset { get; set; }

        /// <summary>
        /// Browsable(false) hides Dock from property grids, as the base class does with Column.
        /// </summary>
        [Browsable(false)]
        public FoundStiffDockEk Dock { get; set; }

        protected override void CreateInner()
        {
        }

        protected override void UpdateInner()
        {
        }

        private void SetupPlate()
        {
        }

        private void findcenter()
        {
        }

        protected override Vector3d BaseMidPlanePosition
        {
            get
            {
                return default(Vector3d);
            }
        }

        public override ConnectionElement CreateCopy()
        {
            // The base copy is member-wise, so ChamferOut, ChamferIn, Dock and Column stay shared
            // with the source. Center, H, B, Ofset and NormalOfset are copied by value.
            var res = (PartFoundationStiffnerEk)base.CreateCopy();
            return res;
        }
    }


}

/*
 * Plate part tied to one main frame and any number of further frames. Its outer radius defaults to
 * 500 and is read and written through Rout. Creation and update pass straight to PartPlate.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.FrameOnParts
{
    public class ScaffoldPlate : PartPlate
    {

        public Frame MainFrame = null;
        public Frame[] OtherFrames = null;
        internal float r_out = 500;
        /// <summary>
        /// params lets callers pass only a main frame, in which case OtherFrames becomes an empty
        /// array.
        /// </summary>
        public ScaffoldPlate(Frame mainframe, params Frame[] otherframes) 
        {
            this.MainFrame =mainframe;
            this.OtherFrames = otherframes;
        }

        protected override Vector3d BaseMidPlanePosition
        {
            get
            {
                return new Vector3d();
            }
        }

        protected override void CreateInner()
        {
            base.CreateInner();
        }

        protected override void UpdateInner()
        {
            base.UpdateInner();

        }

        public float Rout { get => r_out; set => r_out = value; }

        protected virtual void SetupPlate()
        {
        }
    }
}

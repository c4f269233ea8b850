using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    //فلنح اتصال شعاعی ستون
    public partial class PartPlateColumnBaseRadial: PartPlateFrameEndRadial
    {
        /// <summary>
        /// 20 thick, as the rectangular column base plate.
        /// </summary>
        internal PartPlateColumnBaseRadial() : base()
        {
            Thickness = 20;
        }

        /// <summary>
        /// A column base always points straight down, replacing the frame direction set by the base
        /// constructor.
        /// </summary>
        public PartPlateColumnBaseRadial(Frame frame, bool IsStartNode) : base(frame, IsStartNode)
        {
            this.IsStartNode = IsStartNode;
            this.DirAngle = 3.14f / 2;
            this.Dir = new Vector3d(0, 0, -1);
            this.EndPlateFrame = frame;
        }

        #region autosize
        protected override void SetAutoSize(BoltPartAutoSizerInfo info)
        {
            base.SetAutoSize(info);

            // After base sizing, ColOfset is raised to at least half the bolt hole diameter.
            if (ColOfset < info.BoltHoleDiameter / 2 ) 
                ColOfset = info.BoltHoleDiameter / 2;
        }
        #endregion
    }
}

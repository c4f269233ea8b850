using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Linq;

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

        /// <summary>
        /// On a column base the plate lies level (its normal straight down) under the foot of its
        /// connection's column: Height along the section's height and Width along its width as
        /// seen from above, centred CordinatesWRTColumn off the axis. A plate of no column base
        /// stays the round end plate.
        /// </summary>
        protected override void SetupPlate()
        {
            var column = (ParentConnection as Foundations.ConnectionCFCircleBase)?.Columns?.FirstOrDefault();
            if (column == null)
            {
                base.SetupPlate();
                return;
            }
            var down = new Vector3d(0, 0, -1);
            var main = (column.DirectionZ - down * column.DirectionZ.Dot(down)).Normalize();
            var top = down.Cross(main);
            var at = CordinatesWRTColumn ?? new Foundations.Point(0, 0);
            Normal = down;
            MainDirection = main;
            TopDirection = top;
            ((PartPlate)this).Position = Position = Foundations.ColumnFoot.Foot(column, out _) + down * (Thickness / 2) + main * at.X + top * at.Y;
            SetPlatePoints(new Vector2d(-Height / 2, -Width / 2), new Vector2d(Height / 2, -Width / 2), new Vector2d(Height / 2, Width / 2), new Vector2d(-Height / 2, Width / 2));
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

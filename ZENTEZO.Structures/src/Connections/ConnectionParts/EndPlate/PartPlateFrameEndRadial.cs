/*
 * Builds a round end plate of radius R on the end of a frame, facing out of that end. CreateInner
 * and UpdateInner both run the virtual SetupPlate, which derived plates such as the column base
 * replace. SetupPlate sets the plate axes, the hiding Position that also serves as mid-plane base,
 * and 36 outline points. MassCenter and Rreal read the same Position and bolt rows for the auto
 * sizer.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Linq;
using ZENTEZO.FiniteElements;
using System.ComponentModel;
using OpenTK.Graphics.OpenGL;

namespace ZENTEZO.Structures.Connections.ConnectionParts.EndPlate
{
    //وصله اتصال شعاعی المان
    public partial class PartPlateFrameEndRadial : PartPlate, IEndPlate
    {
        protected Vector3d Position
        {
            get;set;
        }

        /// <summary>
        /// With no frame, SetupPlate returns at once, so this plate keeps its points and a zero
        /// Position.
        /// </summary>
        public PartPlateFrameEndRadial() : base()
        {
            this.DirAngle = 3.14f / 2;
            this.Dir = new Vector3d(0, 0, -1);
            this.Position = new Vector3d();
            IsCap = true;
        }

        public PartPlateFrameEndRadial(Frame frame, bool IsstartNode)
        {
            this.IsStartNode = IsstartNode;
            this.DirAngle = 3.14f / 2;
            // Outside the frame's end: back along the frame at its start.
            this.Dir = IsstartNode ? -frame.Direction.Normalize() : frame.Direction.Normalize();

            this.EndPlateFrame = frame;
            IsCap = true;
        }

        #region structureelement
        public bool StartNode
        {
            get;set;
        }
        public Frame EndPlateFrame
        {
            get;set;
        }

        /// <summary>
        /// Returns three entries: the parent plate, the frame and that frame's GlobalParent.
        /// EndPlateFrame must be set, or reading GlobalParent throws.
        /// </summary>
        internal override StructureElement[] GetUsedStructureElements()
        {
            StructureElement[] re = new StructureElement[3];
            re[0] = this.ParentPlate;
            re[1] = this.EndPlateFrame;
            re[2] = this.EndPlateFrame.GlobalParent;
            return re;
        }
        #endregion

        #region Copy
        public override ConnectionElement CreateCopy()
        {
            // Each derived plate must supply its own copy.
            throw new Exception("use inherited classes");
        }
        #endregion

        #region getmesh
        protected override void CreateInner()
        {
            SetupPlate();
            Update();
        }

        protected override void UpdateInner() 
        {
            SetupPlate();
        }

        #endregion

        #region members
        public float NormalOfset
        {
            get;set;
        }
        #endregion

        protected override Vector3d BaseMidPlanePosition
        {
            get { return Position; }
        }

        #region AutoSizer
        [Browsable(false)]
        public override Vector3d MassCenter
        {
            // Offsets the centre from the mid-plane along Dir by NormalOfset.
            get {
                return Position + Dir * NormalOfset;
            }
        }

        public float R
        {
            get;set;
        }

        /// <summary>
        /// بیشینه فاصله مرکز پیچ های این صفحه تا گوشه آن
        /// </summary>
        public float Rreal { 
            get {
                float maxrreal = -1;
                {
                    // Takes the largest bounding radius over the bolt rows, never below -1; an
                    // empty Rows makes Max throw.
                    var maxdis = this.Rows.Max(n => n.BoundingRadious);
                    maxrreal = Math.Max(maxrreal, maxdis);
                }

                return maxrreal;
            }
        }

        public float CalculateRealR()
        {
            return Rreal;
        }
        #endregion

        #region points
        /// <summary>
        /// A round plate of radius R on its frame's end, Thickness thick outside the end along
        /// Dir, laid in the section's axes; a plate on no frame keeps its points.
        /// </summary>
        protected virtual void SetupPlate() 
        {
            if (EndPlateFrame == null)
                return;
            Normal = Dir;
            MainDirection = EndPlateFrame.DirectionZ;
            TopDirection = EndPlateFrame.DirectionY;
            // Half the thickness along Dir puts one face on the frame's drawn end and the body
            // outside it. base.Position is kept equal to this Position.
            base.Position = Position = (IsStartNode ? EndPlateFrame.DrawStart : EndPlateFrame.DrawEnd) + Dir * (Thickness / 2);
            // Points run counterclockwise every 10 degrees in the Main/Top plane. Example: i = 9
            // gives angle π/2 and the point (0, R).
            SetPlatePoints(Enumerable.Range(0, 36).Select(i => new Vector2d(R * Math.Cos(i * Math.PI / 18), R * Math.Sin(i * Math.PI / 18))).ToArray());
        }
        #endregion
    }
}

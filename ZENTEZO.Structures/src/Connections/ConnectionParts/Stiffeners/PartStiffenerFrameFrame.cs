/*
 * A PartStiffener variant that carries a second Frame, a FrameFrameStiffenrerPosition value and a
 * public flag on top of the base stiffener state. Of its overridden build hooks, only CreateInner
 * does any work, and it hands straight to the base class.
 */
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
    public partial class PartStiffenerFrameFrame:PartStiffener
    {
        Frame m_Subframe;
        /// <summary>
        /// subframe can be read anywhere but set only within this assembly, so outside code cannot
        /// swap the second frame after construction.
        /// </summary>
        public Frame subframe { get { return m_Subframe; } internal set {m_Subframe = value; } }

        public PartStiffenerFrameFrame()
        {
        }
        public PartStiffenerFrameFrame(Frame frame,Frame subframe, StiffenerDock dock,FrameFrameStiffenrerPosition dockposition)
        {
            
        }

        FrameFrameStiffenrerPosition m_subFrameDock;
        /// <summary>
        /// SubFrameDock stores whatever value it is given without any check, so every enum value is
        /// accepted as is.
        /// </summary>
        public FrameFrameStiffenrerPosition SubFrameDock
        {
            get
            {
                return m_subFrameDock;
            }
            set
            {
                m_subFrameDock = value;

            }
        }

        protected override void CreateInner()
        {
            base.CreateInner();
           
        }
        public bool IcControlWideFlangeSide;

        protected override void UpdateInner()
        {
           
        }

        protected override bool? CalculateContitionalVisibleinner()
        {
            return null;
        }

        private void CalculateSubFrameOfset()
        {
        }

        public override ConnectionElement CreateCopy()
        {
            return null;
           
        }
    }
}

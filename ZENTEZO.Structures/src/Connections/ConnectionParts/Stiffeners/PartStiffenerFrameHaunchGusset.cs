/*
 * Describes a stiffener attached to a Frame that also keeps references to up to two
 * PartGussetTriangleBottom parts, both settable only inside the assembly. Its conditional
 * visibility depends on DockPosition and its offset direction on Dock. Both build hooks,
 * CreateInner and UpdateInner, defer to the base class.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
    public class PartStiffenerFrameHaunchGusset : PartStiffener
    {

        PartGussetTriangleBottom m_gusset;
        public PartGussetTriangleBottom Gusset { get { return m_gusset; } internal set { m_gusset = value; } }

        PartGussetTriangleBottom m_gusset2;
        public PartGussetTriangleBottom Gusset2 { get { return m_gusset2; } internal set { m_gusset2 = value; } }

       
        public PartStiffenerFrameHaunchGusset() : base()
        {
        }
     
        public PartStiffenerFrameHaunchGusset(Frame frame, PartGussetTriangleBottom gusset, StiffenerDock dock) : base(frame, dock)
        {
           
        }
        public PartStiffenerFrameHaunchGusset(Frame frame, PartGussetTriangleBottom gusset, PartGussetTriangleBottom gusset2, StiffenerDock dock) : base(frame, dock)
        {
            
        }

        protected override void CreateInner()
        {
            base.CreateInner();
           
          
        }

        protected override void UpdateInner()
        {
            base.UpdateInner();
           
        }

        protected override bool? CalculateContitionalVisibleinner()
        {
            // Only FrameTopWeb gives true and every other position gives false, so this override
            // never returns null.
            return (DockPosition == FrameFrameStiffenrerPosition.FrameTopWeb) ? true : false;
        }
        FrameFrameStiffenrerPosition dockposition;
        /// <summary>
        /// DockPosition is stored without checks and is the only input to the visibility test
        /// above.
        /// </summary>
        public FrameFrameStiffenrerPosition DockPosition
        {
            get { return dockposition; }
            set { dockposition = value; }
        }

        private void CalculateGussetOfset()
        {
        }

        public override Vector3d GetOfsetDir()
        {
            // Both branches read Frame, so it must be set first. With Dock equal to UpFlange the
            // offset runs opposite the frame's wide-flange up vector; otherwise it runs along the
            // frame's haunch direction.
            return (Dock == StiffenerDock.UpFlange) ? Frame.WideFlangeUpVec.Negated() : Frame.GetHaunchDir();
        }

        public override ConnectionElement CreateCopy()
        {
            return null;
        }
       
    }
}

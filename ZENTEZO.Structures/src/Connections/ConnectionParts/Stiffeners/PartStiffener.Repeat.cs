/*
 * Models a stiffener plate attached to a frame. It is placed by a dock side and a location vector,
 * and carries shape, corner chamfer, offset and alternate-offset settings. Updates run through
 * UpdateInner, which calls CreatePoints. GetOfsetDir picks the offset direction from the dock and
 * the frame's vectors, so the frame must be set before it is called. Through IMoveObject the part
 * moves in free mode and hands its frame back as the object to update.
 */
using ZENTEZO.Graphics;
using ZENTEZO.ResultWarnings;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.ConnectionUtils;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer;
using ZENTEZO.Structures.Connections.ConnectionParts.PartCreators.Stiffeners;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Tekla.Objects;
using ZENTEZO.UnitConversion;
using System.ComponentModel;
using SectionDesigner;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{


    public class PartStiffener : PartPlate,IMoveObject
    {

        public PartStiffener()
        {
        }
        public PartStiffener(Frame frame, Vector3d point,StiffenerDock dock)
        {
           
        }

        public PartStiffener(Frame frame,  StiffenerDock dock)
        {
           
           
        }

        Frame m_frame;
        /// <summary>
        /// The setter is internal, so only code in this assembly can attach the stiffener to a
        /// frame. GetOfsetDir reads m_frame directly, so it must not be null when that method runs.
        /// </summary>
        public Frame Frame { get { return m_frame; } internal set { m_frame = value; } }
        StiffenerDock m_direction;
        /// <summary>
        /// The dock is stored in m_direction. GetOfsetDir compares it with StiffenerDock.UpFlange
        /// to choose the offset direction.
        /// </summary>
        public StiffenerDock Dock { get { return m_direction; } internal set { m_direction = value;} }

        internal Vector3d center { get; set; }
        /// <summary>
        /// Public alias for the internal center property, hidden from property grids by
        /// Browsable(false).
        /// </summary>
        [Browsable(false)]
        public Vector3d Location
        {
            get { return center; }
            set { center = value; }
        }

        StiffendersShape m_shape;
      
        [Category("StiffenerSize")]
        public StiffendersShape Shape { get {return m_shape; } set { m_shape = value;} }

        ChamferBase corner1;
        public ChamferBase C1
        {
            get { return corner1; }
            set { corner1 = value; }
        }

        protected override void CreateInner()
        {
        }

        protected override void UpdateInner()
        {
            CreatePoints();
        }
        private void CreatePoints()
        {
           
        }
        float ofset;

        public float Ofset { get { return ofset; } set { ofset = value;} }

        public void kur()
        {
           
        }

        private void CalculateAltOfset()
        {
            
        }

        private void CalculateCornerChamfer()
        {
        }

        protected override bool? CalculateContitionalVisibleinner()
        {
            return null;
        }

        private Vector2d[] CalculateCorner()
        {
            return default;
        }

        float altOfset;
        public float AltOfset { get { return altOfset; } set { altOfset = value;} }
        public bool IsAltOfsetVarmı { get{ return true; } }
        public static Vector2d[] GetStiffPoints(GeometricSection section,float altofset=0)
        {
            return default;
        }

        protected override Vector3d BaseMidPlanePosition { get { return new Vector3d(); } }

        public override ConnectionElement Clone()
        {
            return null;
        }

        public override ConnectionElement CreateCopy()
        {
           return null;
        }

        public virtual Vector3d GetOfsetDir()
        {
            // With Dock set to UpFlange, the result is Negative() of the frame's WideFlangeUpVec,
            // which points against the flange's up side. Any other dock returns FrameDir
            // unchanged.
            return (Dock == StiffenerDock.UpFlange) ? m_frame.WideFlangeUpVec.Negative() : m_frame.FrameDir;
        }
        #region IMoveable
        void IMoveObject.Move(CopyData data)
        {
            
        }
        MoveInfo IMoveObject.MoveInfo => null;
        /// <summary>
        /// Returns the owning frame as the object to update after a move, not the stiffener itself.
        /// </summary>
        object IMoveObject.GetParentUpdateObject()
        {
            return Frame;
        }

        MoveMode IMoveObject.Mode => MoveMode.Free;


        #endregion IMoveable
    }
}

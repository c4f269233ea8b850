/*
 * Builds and maintains the quad face that shows a clip plane. The constructor copies a position
 * and normal, derives two in-plane axes with findaxis and wraps a new QuadFace in an EntityGroup.
 * The drawing control must be set before CreateEntity runs. update later re-reads the caret
 * position and cross-section normal from the control's camera, writes them and fresh axes into the
 * same face, and has it rebuild its buffers.
 */
using OpenTK.Graphics.OpenGL;
using Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.Graphics;
using Vector3d = ZENTEZO.Graphics.Vector3d;

namespace Drawing.Manipulators
{
    public class ClipManipulator: IDrawableObject,IDragableObject
    {
        /// <summary>
        /// Base entity of the plane
        /// </summary>
        private QuadFace lastent = null;

        private Vector3d startLocation, _axis1, _axis2, _normal;

        private WPFDraw dh;
        private int di;

        /// <summary>
        /// Drawing Entity
        /// </summary>
        private Entities.EntityGroup gr;


        /// <summary>
        /// The control must not be null here, because the new face is built with it at once.
        /// </summary>
        public ClipManipulator(Vector3d pos, Vector3d normal, int clipplane,WPFDraw control)
        {
            // Assigned before CreateEntity, because CreateManipulatorEntity passes it to the new
            // QuadFace.
            this.DrawingControl = control;
            ClipPlaneId = clipplane;

            // First point at the specified location.
            startLocation = new Vector3d(pos.X, pos.Y, pos.Z);
            _normal = new Vector3d(normal.X, normal.Y, normal.Z);
            // Find axises
            findaxis(normal, out _axis1, out _axis2);

            CreateEntity();
           

        }

        public WPFDraw DrawingControl { get => dh; set => dh = value; }
        public int ClipPlaneId { get => di; set => di = value; }

        public void update()
        {
            // With no control there is no camera to read, so the face keeps its previous
            // placement.
            if (DrawingControl == null)
                return;
            var pos = DrawingControl.stapanel.controlcamera.Caretpos;
            var normal = DrawingControl.stapanel.controlcamera.CrossSectionNormal;

            startLocation = new Vector3d(pos.X, pos.Y, pos.Z);

            _normal = new Vector3d(normal.X, normal.Y, normal.Z);
            findaxis(normal, out _axis1, out _axis2);
            // The face is updated in place rather than rebuilt, so the group returned by
            // DrawingEntity stays the same.
            lastent.controlPoint = new Vector3d(pos.X, pos.Y, pos.Z);
            lastent.NormalAxis = new Vector3d(normal.X, normal.Y, normal.Z);
            lastent._axis1 = _axis1;
            lastent._axis2 = _axis2;

            // Update everything.
            lastent.UpdateBuffers();
        }


        /// <summary>
        /// Create Drawing Entity
        /// </summary>
        public void CreateEntity()
        {
            // Each call makes a new group and face, replacing those DrawingEntity returned before.
            gr = new EntityGroup();

            // Create Manipulator
            lastent = CreateManipulatorEntity();
            gr.AddEntity(lastent);
        }

        /// <summary>
        /// Creates an entities resembling the manipulator.
        /// </summary>
        private QuadFace CreateManipulatorEntity()
        {
            QuadFace section = new QuadFace(DrawingControl,
                new Vector3d(startLocation.X, startLocation.Y, startLocation.Z),
                new Vector3d(_axis1.X, _axis1.Y, _axis1.Z),
                new Vector3d(_axis2.X, _axis2.Y, _axis2.Z), false);

            // The face is a section box clipped only by this manipulator's plane, drawn as quads,
            // with optimization off and dynamic flags on so that update can reshape it.
            section.RenderType = SurfaceRenderTypes.SectionBox;
            section.ClipPlanes = new int[] { ClipPlaneId };
            // dynamically change the geometry of the mesh.
            section.IsClipDynamic = true;

            section.DrawType = PrimitiveType.Quads;
            section.Optimize = false;
            section.IsDynamic = true;
            section.NormalAxis = new Vector3d(_normal.X, _normal.Y, _normal.Z);
            section.controlPoint = new Vector3d(startLocation.X, startLocation.Y, startLocation.Z);
            return section;
        }

        public Entities.EntityGroup DrawingEntity
        {
            get { return this.gr; }
        }

        void IDragableObject.DraggingEnd(object Sender, System.EventArgs e)
        {
           
        }

        void IDragableObject.EntityDragEvent(object Sender, DragEventArgs e)
        {
           
        }

        

        
        /// <summary>
        /// Picks a helper axis of +Z, or -Z when v1.Z is negative, then sets v2 = Cross(v1, helper)
        /// and v3 = Cross(v1, v2), with no normalization. When v2 has length exactly 0.0, v2 and v3
        /// fall back to the X and Y axes.
        /// </summary>
        public void findaxis(Vector3d v1, out Vector3d v2, out Vector3d v3)
        {
            Vector3d ax = new Vector3d(0, 0, 1);
            // For example, a normal of (0, 0, -2) gets the helper (0, 0, -1).
            if (v1.Z<0)
                 ax = new Vector3d(0, 0, -1);
             

            v2 = Vector3d.Cross(v1,ax);//dış çarpim
           
            if (v2.Length == 0.0)
            {
                v2= new Vector3d(1, 0, 0); v3 = new Vector3d(0, 1, 0);
                return;
            }

                v3 = Vector3d.Cross(v1,v2);//dış çarpim

            
        }

        public void delete()
        {
            
        }
    }
}

/*
 * Models a cleat that keeps its main and sub frames, sizes, steel and part frame in backing
 * fields. It takes its surface entities, colour and model from the part frame. When no material is
 * set, it falls back to the steel of the member it sits on. It gives no solids for technical
 * drawings, always counts as the same as another element, and weighs nothing.
 */
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Linq;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    public class Cleat : Part,IContainFrameElement,IContainModel
    {
        private Frame subframe;
       
        private Frame mainframe;
        private float h;
        private float hara;
        private float b;
        private float bara;
        /// <summary>
        /// This field is protected, so derived cleats can read and write the thickness without the
        /// property.
        /// </summary>
        protected float thickness;
        private FrameSteelMaterial platematerial;
        private bool ischangeposition;
        private float l;
        private Frame partFrame;

        internal Cleat() { }

        /// <summary>
        /// This constructor stores the two frames. The part frame and all sizes stay at their
        /// defaults until set.
        /// </summary>
        public Cleat(Frame MainPart, Frame subframe1)
        {
            MainFrame = MainPart;
            SubFrame = subframe1;
        }


        protected override void CreateInner()
        {
            
        }

        protected override void UpdateInner()
        {
            
        }



        public Frame MainFrame
        {
            get { return mainframe; }
            set { mainframe = value; }
        }


        public Frame SubFrame
        {
            get { return subframe; }
            set { subframe = value; }
        }


        protected override Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption, out bool assingautoparentobject)
        {
            // The flag is false and there are no solids, so the cleat draws nothing through this
            // path.
            assingautoparentobject = false;
            return null;
        }

        public float H
        {
            get { return h; }
            set { h = value; }
        }

        public float Hara
        {
            get { return hara; }
            set { hara = value; }
        }

        public float B
        {
            get { return b; }
            set { b = value; }
        }

        public float Bara
        {
            get { return bara; }
            set { bara = value; }
        }

        public float Thickness
        {
            get { return thickness; }
            set { thickness = value; }
        }
        /// <summary>
        /// The cleat's steel; unless one is set, that of the member it is on (as a plate's).
        /// </summary>
        public FrameSteelMaterial PlateMaterial
        {
            // A set material wins. Otherwise the steel comes from MainFrame, or from
            // ReferenceFrame when MainFrame is null. For example, with nothing set and MainFrame
            // null, this gives ReferenceFrame's steel.
            get { return platematerial ?? SteelOfMember(MainFrame ?? ReferenceFrame); }
            set { platematerial = value; }
        }

        public bool IsChangePosition
        {
            // No initializer sets the field, so IsChangePosition starts false.
            get { return ischangeposition; }
            set { ischangeposition = value; }
        }



        public float L
        {
            get { return l; }
            set { l = value; }
        }


        public Frame PartFrame
        {
            get { return partFrame; }
            set { partFrame = value; }
        }


        private void CalculateParams()
        {
            
        }

        private SectionDesigner.GeometricSection Cutoperation()
        {
            return default;
        }

        protected override void SetAutoSizeMulti(BoltPartAutoSizerInfo[] infos)
        {
            
        }

        public override void CreateEntity()
        {
            
        }

        
        public override SurfaceEntity[] CreateIndivudualEntity()
        {
            // A null Entities array counts as empty, so the result is then an empty array. A null
            // partFrame throws instead.
            var entity = (partFrame.Entities ?? new SurfaceEntity[0]).ToList();
            // Each entity gets the part frame's ColorMaterial before it is returned.
            entity.ForEach(p => p.SetColor(partFrame.ColorMaterial));
            return entity.ToArray();
        }


        /// <summary>
        /// Seen as a frame element, the cleat is its part frame.
        /// </summary>
        Frame IContainFrameElement.Frame => partFrame;


        public override Model GetModel()
        {
            // The model comes from the part frame, so partFrame must be set before this is called.
            return partFrame.GetModel();
        }

        public override bool IsSame(ConnectionElement other, CopyData copydata)
        {
            // Any other element counts as the same, and the base comparison is not consulted.
            return true;
        }

        public override double GetWeight()
        {
            // The cleat adds no weight.
            return 0;
        }
    }
}

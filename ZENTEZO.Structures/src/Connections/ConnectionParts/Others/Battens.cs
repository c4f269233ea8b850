/*
 * Holds the settings of a batten plate, a PartPlate that refers to two frames. The settings are a
 * flag for the other surface, a frame position vector, and top, bottom, height-offset, width and
 * width-offset values. Each setting is read and written through a property that passes straight to
 * its backing field with no checks, so any float, including zero or a negative, is kept exactly as
 * given.
 */
using Drawing.Entities.SurfaceEntities;
using ZENTEZO.Defaults;
using ZENTEZO.General;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Analysis;
using ZENTEZO.Structures.BlockGenerator;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Bolts;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Exceptions.Connection;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.ModelOperator;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.Sections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Nodes;
using System.Transactions;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    public class Battens : PartPlate
    {
        /// <summary>
        /// Backing field for OtherSurface; it starts as false, the same value the constructor's
        /// othersurface parameter takes when omitted.
        /// </summary>
        private bool otherSurface;
        /// <summary>
        /// The two frame references behind ParentFrame and ParentFrame2; the setters do no checks,
        /// so a null is stored as it is.
        /// </summary>
        private Frame parentframe;
        private Frame parentframe2;
        private float hTop;
        private float hBottom;
        /// <summary>
        /// hofset and b are internal rather than private, so code in the same assembly can change
        /// them directly without going through Hofset and B; both routes read and write the same
        /// storage.
        /// </summary>
        internal float hofset;
        internal float b;
        private float bofset;

        public Battens()
        {

        }
        
        public Battens(Frame frame,Frame frame2,Vector3d frameposition,bool othersurface=false)
        {
          
        }

        
        public bool OtherSurface
        {
            get { return otherSurface; }
            set { otherSurface = value; }
        }


        public Frame ParentFrame
        {
            get { return parentframe; }
            set { parentframe = value; }
        }

        public Frame ParentFrame2
        {
            get { return parentframe2; }
            set { parentframe2 = value; }
        }

        protected override void CreateInner()
        {
            
        }

        protected override void UpdateInner()
        {
         
        }

        /// <summary>
        /// Auto-property with no backing field of its own; a new Battens starts with
        /// default(Vector3d) until this is set.
        /// </summary>
        public Vector3d FramePosition { get; set; }

        public float HTop
        {
            get { return hTop; }
            set { hTop = value; }
        }

        public float HBottom
        {
            get { return hBottom; }
            set { hBottom = value; }
        }

        public float Hofset
        {
            get { return hofset; }
            set { hofset = value; }
        }

        public float B
        {
            get { return b; }
            set { b = value; }
        }

        public float BOfset
        {
            get { return bofset; }
            set { bofset = value; }
        }


        private void CalculateParams_()
        {
            
        }

        private Vector3d CalculateFramePosition(Vector3d position, Model model1, Model model2, out Vector3d direction)
        {
            direction = default(Vector3d);
            return default(Vector3d);
        }

        protected override Vector3d BaseMidPlanePosition { get { return default(Vector3d); } }
        public override ConnectionElement CreateCopy()
        {
            return null;
        }
    }
}

/*
 * Defines a plate part that derives from PartPlate and implements IRectanglePlate, built from a
 * parent PartPlate, a point index and a direction vector. The constructor stores the parent and
 * index in private fields. Public and explicit interface members expose sizes, offsets and
 * direction, and the overrides supply creation, update, copy and auto-size steps to the base
 * class.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Numerics;

namespace ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase
{
    public class PartPlatePlateEdgeRectanglePlate : PartPlate, IRectanglePlate
    {
        public Frame Frame;
        PartPlate parentplate;
        int index;
        internal float b;

        internal float hofsettop;
        internal float hofsetbottom;
        private float edgeindexvalue;



        /// <summary>
        /// Calls the parameterless base constructor, so parentplate stays null and index stays 0.
        /// </summary>
        public PartPlatePlateEdgeRectanglePlate()
        {
        }
        /// <summary>
        /// The base receives a new, empty AnchorData array, so the part starts with no anchors.
        /// </summary>
        public PartPlatePlateEdgeRectanglePlate(PartPlate parentplate, int pointindex, Vector3d dir) : base(new Array<AnchorData>())
        {
            this.parentplate = parentplate;
            this.index = pointindex;
            this.EdgeDir = dir;


        }
        /// <summary>
        /// Returns null rather than an empty array, so callers must check for null before
        /// iterating.
        /// </summary>
        internal override ConnectionElement[] GetDependedElements()
        {
            return null;
        }
        public PartPlate ParentPlate
        {
            get { return null; }
            set { }
        }
        public int edgeindex
        {
            get { return 0; }
            set { }
        }

        public Vector3d EdgeDir
        {
            get { return default; }
            set { }
        }
        /// <summary>
        /// The new modifier hides the base Position, so code holding a PartPlate reference still
        /// reaches the base member, not this one.
        /// </summary>
        protected new Vector3d Position
        {
            get { return default; }
            set { }
        }

        protected override void CreateInner()
        {
        }
        protected override void UpdateInner()
        {
        }
        public float B
        {
            get { return 0; }
            set { }
        }

        public float HofsetTop
        {
            get { return 0; }
            set { }
        }

        public float HofsetBottom
        {
            get { return 0; }
            set { }
        }

        public float H
        {
            get { return 0; }
            set { }
        }







        private void ApplyTekla()
        {
        }

        protected override Vector3d BaseMidPlanePosition
        {
            get { return default; }
        }
        /// <summary>
        /// These explicit implementations answer only through an IRectanglePlate reference and are
        /// separate from the public B and H properties.
        /// </summary>
        float IRectanglePlate.Bleft
        {
            get { return 0; }
        }

        float IRectanglePlate.BRight
        {
            get { return 0; }
        }

        float IRectanglePlate.HTop
        {
            get { return 0; }
        }

        float IRectanglePlate.HBottom
        {
            get { return 0; }
        }

        float IRectanglePlate.H
        {
            get { return 0; }
        }

        float IRectanglePlate.B
        {
            get { return 0; }
        }

        /// <summary>
        /// Callers get null here, not a copied part.
        /// </summary>
        public override ConnectionElement CreateCopy()
        {
            return null;
        }

        protected override void SetAutoSize(BoltPartAutoSizerInfo info)
        {



        }



    }
}

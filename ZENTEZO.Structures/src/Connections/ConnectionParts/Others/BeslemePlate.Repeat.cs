/*
 * Holds the settings of a plate tied to one frame: start and end offsets, height H, width B and
 * width offset Bofset. Each property reads and writes its private backing field directly with no
 * range checks, so values are kept exactly as set.
 */
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    public class BeslemePlate : PartPlate
    {
        private Frame partFrame;
        /// <summary>
        /// Backing fields for StartOfset and EndOfset; they share their names with the public
        /// constructor's parameters, and the setters accept any float.
        /// </summary>
        private float startofset;
        private float endofset;
        private float h;
        private float b;
        private float bOfset;

        /// <summary>
        /// Internal, so an instance without arguments can be created only from code in the same
        /// assembly; outside code must use the public constructor.
        /// </summary>
        internal BeslemePlate()
        {
            
        }

        public BeslemePlate(Frame frame,float startofset,float endofset)
        {
            
        }

        public Frame ParentFrame
        {
            get { return partFrame; }
            set { partFrame = value; }
        }

        public float StartOfset
        {
            get { return startofset; }
            set { startofset = value; }
        }

        public float EndOfset
        {
            get { return endofset; }
            set { endofset = value; }
        }

        protected override void CreateInner()
        {
            
        }

        protected override void UpdateInner()
        {
            
        }

        public float H
        {
            get { return h; }
            set { h = value; }
        }

        public float B
        {
            get { return b; }
            set { b = value; }
        }

        /// <summary>
        /// Mind the casing: this property is Bofset, while the matching one on Battens is BOfset.
        /// </summary>
        public float Bofset
        {
            get { return bOfset; }
            set { bOfset = value; }
        }

        private void CalculateParams()
        {
            
        }

        protected override Vector3d BaseMidPlanePosition 
        { 
            get 
            {
                return default(Vector3d);
            } 
        }
        public override ConnectionElement CreateCopy()
        {
            return null;
        }
    }
}

/*
 * Models a shear part shaped like a girder that hangs off a parent plate. It records its length
 * and two offsets. It reports the parent plate as its only dependency and copies itself by type.
 */
using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using System.Drawing;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Materials;
using System;
using ZENTEZO.Structures.CopyOperations;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    /// <summary>
    /// Foundation shear which is created by girders-like shape
    /// </summary>
    public partial class FoundationShearFrame : FramePartBase
    {
        internal FoundationShearFrame()
        {
            
        }
        public FoundationShearFrame(PartPlate parentplate)
        {
            ParentPlate = parentplate;
        }

        protected override void CreatePartFrameFirst()
        {
           
        }

        internal override ConnectionElement[] GetDependedElements()
        {
            // The parent plate is the sole dependency. It is null if the internal constructor was
            // used and nothing set it.
            var list = new ConnectionElement[] { ParentPlate };
            return list;
        }
 
        /// <summary>
        /// Only this class and derived ones can set the sizes.
        /// </summary>
        public float L { get; protected set; }
        public float OfsetX { get; protected set; }
        public float OfsetY { get; protected set; }

        protected override void Setup(Frame partframe)
        {
            
        }

        protected override Color GetColor()
        {
           return base.GetColor();
        }

        public override ConnectionElement CreateCopy()
        {
            // Passing true lets Activator use even a non-public parameterless constructor of the
            // runtime type, so a derived part is copied as itself. ParentPlate is not carried over
            // to the copy.
            FoundationShearFrame connectionPart = Activator.CreateInstance(GetType(), true) as FoundationShearFrame;
            connectionPart.L = L;
            connectionPart.OfsetX = OfsetX;
            connectionPart.OfsetY = OfsetY;
            return connectionPart;
        }

  

    }
}

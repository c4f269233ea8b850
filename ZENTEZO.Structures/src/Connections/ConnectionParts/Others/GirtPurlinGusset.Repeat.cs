/*
 * Declares a gusset plate joining a main frame and a sub frame, sized H by B, with inner and outer
 * corner chamfers and switches for its two offsets and for changing its position. Its create,
 * update and setup steps contain no statements, and it reports the default vector as its mid-plane
 * position.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Elements;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer;
using ZENTEZO.Drawing;
using ZENTEZO.Structures.Connections.AbstractClasses.BaseConnection;
using DividedSolids;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    /// <summary>
    /// genark ghab alaki baraye ghab girt
    /// </summary>
    public class GirtPurlinGusset : PartPlate
    {
        /// <summary>
        /// Being internal, the parameterless constructor is only reachable from within this
        /// assembly.
        /// </summary>
        internal GirtPurlinGusset()
        {
        }

        public GirtPurlinGusset(Frame MainPart, Frame subframe1)
        {
        }

        protected override void CreateInner()
        {
        }

        protected override void UpdateInner()
        {
        }

        public Frame MainFrame { get; set; }

        public Frame SubFrame { get; set; }

        /// <summary>
        /// Both offset switches default to true.
        /// </summary>
        public bool Enable_OfsetBas { get; set; } = true;
        public bool Enable_OfsetSon { get; set; } = true;

        public float H { get; set; }
        public float B { get; set; }

        /// <summary>
        /// Both chamfers start as null.
        /// </summary>
        public ChamferBase InnerCornerChamfer { get; set; }

        public ChamferBase OuterCornerChamfer { get; set; }

        /// <summary>
        /// IsChangePosition also defaults to true.
        /// </summary>
        public bool IsChangePosition { get; set; } = true;

        private void setup()
        {
        }

        protected override Vector3d BaseMidPlanePosition
        {
            get
            {
                // Reports the default vector, not Position, as the mid-plane position.
                return default(Vector3d);
            }
        }

        public override ConnectionElement CreateCopy()
        {
            return null;
        }
    }
}

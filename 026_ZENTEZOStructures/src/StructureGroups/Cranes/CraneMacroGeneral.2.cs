using ZENTEZO.Structures.StructureElements.Frames;
using System.Numerics;

namespace ZENTEZO.Structures.StructureGroups.Cranes
{
    /// <summary>
    /// Crane group built from arbitrary frames rather than steel columns.
    /// </summary>
    public class CraneMacroGeneral:CranemakroBase
    {
        /// <summary>
        /// Public fields can be replaced from outside without any update of dependent elements.
        /// </summary>
        public Frame[] BeamLeft;
        public Frame[] BeamRight;

        public CraneMacroGeneral()
        {
        }
        /// <summary>
        /// Neither frame array is stored, so BeamLeft and BeamRight stay null.
        /// </summary>
        public CraneMacroGeneral(Frame[] frameleft, Frame[] frameright)
        {
        }
        /// <summary>
        /// Returns null rather than BeamLeft.
        /// </summary>
        public override Frame[] GetleftFrames()
        {
            return null;
        }
        public override Frame[] GetRightFrames()
        {
            return null;
        }
        public void CreateCraneMacro(Frame[] frameleft, Frame[] frameright)
        {

        }
        protected internal override void SetDependedElements()
        {
        }

        protected override void UpdateStructureGroupsInner()
        {
        }

        internal override void CreateSampleElement()
        {
        }
    }
}

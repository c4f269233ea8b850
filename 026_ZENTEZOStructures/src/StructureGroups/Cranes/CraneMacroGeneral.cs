using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Sheetings;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace ZENTEZO.Structures.StructureGroups.Cranes
{
    public partial class CraneMacroGeneral : CranemakroBase
    {
        /// <summary>
        /// Does not call CreateCraneMacro.
        /// </summary>
        public CraneMacroGeneral()
        {
        }

        /// <summary>
        /// The frame arrays are passed on but not kept, so GetleftFrames and GetRightFrames still
        /// return null afterwards.
        /// </summary>
        public CraneMacroGeneral(Frame[] frameleft, Frame[] frameright)
        {
            CreateCraneMacro(frameleft, frameright);
        }

        /// <summary>
        /// Always null, whatever frames were passed in.
        /// </summary>
        public override Frame[] GetleftFrames()
        {
            return null;
        }

        public override Frame[] GetRightFrames()
        {
            return null;
        }

        /// <summary>
        /// Reads neither array, so null or empty frame lists are accepted without error.
        /// </summary>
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

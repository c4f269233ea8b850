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
using System.Linq;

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

        public CraneMacroGeneral(Frame[] frameleft, Frame[] frameright)
        {
            CreateCraneMacro(frameleft, frameright);
        }

        public override Frame[] GetleftFrames()
        {
            return BeamLeft;
        }

        public override Frame[] GetRightFrames()
        {
            return BeamRight;
        }

        /// <summary>
        /// The crane runs on the two runway beam lines given, left and right: one crane along
        /// each line, from its first beam's start to its last beam's end.
        /// </summary>
        public void CreateCraneMacro(Frame[] frameleft, Frame[] frameright)
        {
            BeamLeft = frameleft;
            BeamRight = frameright;
            Rails = new CraneRails[] { new ShapedRails(), new ShapedRails() };
            UpdateStructureGroups();
        }

        /// <summary>
        /// The crane laid again on the copies of its runway frames (a frame not copied in this
        /// pass leaves its line out).
        /// </summary>
        public override StructureGroup CreateCopy(CopyData data)
        {
            var g = (CraneMacroGeneral)CreateCopyProperties();
            g.Rails = Rails?.Select(r => (CraneRails)r.Clone()).ToArray();
            g.BeamLeft = BeamLeft?.Select(f => f.CopiedElement).OfType<Frame>().ToArray();
            g.BeamRight = BeamRight?.Select(f => f.CopiedElement).OfType<Frame>().ToArray();
            g.UpdateStructureGroups();
            data.SetNewGroup(g);
            return g;
        }

        protected internal override void SetDependedElements()
        {
        }

        protected override void UpdateStructureGroupsInner()
        {
            base.UpdateStructureGroupsInner();
            if (BeamLeft == null || BeamLeft.Length == 0 || BeamRight == null || BeamRight.Length == 0)
                return;
            ElementList.AddElements(new StructureElement[] {
                new Crane(BeamLeft.First().StartPoint, BeamLeft.Last().EndPoint),
                new Crane(BeamRight.First().StartPoint, BeamRight.Last().EndPoint) }, cranekey);
        }

        /// <summary>
        /// Sample: runways of 6 m at 6 m height, 10 m apart.
        /// </summary>
        internal override void CreateSampleElement()
        {
            CreateCraneMacro(new Frame[] { new SteelBeam(new Vector3d(0, 0, 6), new Vector3d(6, 0, 6), null, null) },
                             new Frame[] { new SteelBeam(new Vector3d(0, 10, 6), new Vector3d(6, 10, 6), null, null) });
        }
    }
}

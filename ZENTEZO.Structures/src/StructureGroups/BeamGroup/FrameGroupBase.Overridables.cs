using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Alings;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using Group = ZENTEZO.Structures.StructureGroups.BeamGroup.FrameGroupBase;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    // Members the subclasses of FrameGroupBase override (their overrides name them), declared here.
    public abstract partial class FrameGroupBase
    {
        /// <summary>
        /// Keeps the group's two main frames from its corners: the first from p2 to p4, the second
        /// through p1 and p3, run the same way as the first. Laid on two picked members
        /// (SourceFrames), each takes its member's section and selector, as a beam group's frames
        /// take theirs, so the extend options' bound planes are that member's faces.
        /// </summary>
        protected virtual void CreateFrameGroupBase(Vector3d p1, Vector3d p2, Vector3d p3, Vector3d p4)
        {
            var first = Frame.CreateRod(p2, p4);
            var second = (p3 - p1).Dot(p4 - p2) >= 0 ? Frame.CreateRod(p1, p3) : Frame.CreateRod(p3, p1);
            MainFrames = new[] { first, second };
            MainFrame1 = first;
            MainFrame2 = second;
            for (int i = 0; i < (SourceFrames?.Length == 2 ? 2 : 0); i++)
                (MainFrames[i].Section, MainFrames[i].SectionSelector) = (SourceFrames[i].Section, SourceFrames[i].SectionSelector);
        }

        /// <summary>
        /// The two members the group is laid on (CreatePurlin/CreateGirt of two frames): the first
        /// main frame lies on the first, the second on the second.
        /// </summary>
        protected Frame[] SourceFrames { get; set; }

        /// <summary>
        /// The members the group is laid on (SourceFrames), which it follows when they change.
        /// </summary>
        public override StructureElement[] GetDependedElements() => SourceFrames ?? base.GetDependedElements();
    }
}

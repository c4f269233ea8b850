using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Alings.PositionConstarints;
using static ZENTEZO.Structures.StructureGroups.BryMdlGrp.DirectionX;
using ZENTEZO.Structures.Alings;
using ZENTEZO.Numerics;

// Members nothing calls, written against an API no part holds: left out of the build
// (ZENTEZO.Structures.csproj); moved here unchanged from BraceGroup.cs.
namespace ZENTEZO.Structures.StructureGroups.BraceGroups
{
    partial class BraceGroup
    {
        public void SetAutoSplit(double maxangle, Frame[] alingframes)
        {
            var splitframes = CreateAutoSplits(maxangle, alingframes);
            // The method reads index 0 and 1 of the returned array; the split frames for the two
            // halves are kept apart.
            SplitInfo = new SplitInfo() { SplitFrames1 = splitframes[0], SplitFrames2 = splitframes[1] ,MaxSpliAngle=maxangle,SplitFrames=alingframes };
        }

        public void SetAutoSplit( double maxangle)
        {
            int splitsayi = Calculatesplitcount(maxangle);
            var splitframes =this.CreateAutoSplits(maxangle, splitsayi, splitsayi);

            SplitInfo = new SplitInfo() { SplitFrames1 = splitframes[0], SplitFrames2 = splitframes[1],MaxSpliAngle=maxangle, 
                Arasipliscount1=splitsayi,Arasipliscount2=splitsayi };

        }

        /// <summary>
        /// Frames in the first half use Arasipliscount1 and the rest use Arasipliscount2. With 4
        /// frames the bound is 1, so indices 0 and 1 take the first count and 2 and 3 take the
        /// second.
        /// </summary>
        protected virtual void Aling(Frame[] frames)
        {

            for (int i = 0; i < frames.Length; i++)
            {
                int kesimsayi = this.SplitInfo.Arasipliscount1;
                // The bound is a float, so for an odd count the middle frame goes with the second
                // half. With 5 frames the bound is 1.5, so index 2 takes Arasipliscount2.
                if (i > frames.Length * 0.5f - 1)
                {
                    kesimsayi = this.SplitInfo.Arasipliscount2;
                }
                var frame = frames[i];
                var constraint = this.createframeaxisconstraint();
                constraint.Frame = frame;
                constraint.StructureGroup = this;
                // Tags start at 2 so that each frame's axis constraint keeps its own index, offset
                // by the frame's place in the array.
                constraint.Tag = 2 + i;

                var constraint1 = new PlaneAlingVisibleConstraint();
                constraint1.Frame = frame;
                constraint1.IsVisible = true;
                // One visible plane constraint is made for each cut in that half. A count of zero
                // adds none, and the frame keeps only its own plane constraint.
                for (int k = 0; k < kesimsayi; k++)
                {
                    var constraint2 = new PlaneAlingVisibleConstraint();
                    constraint2.Frame = frame;
                    constraint2.ParentStructureGroup = this.MidStructureGroup;
                    constraint2.IsVisible = this.IsVisibleMidFrame;
                }

            }


            // AlingOther runs after every frame has its constraints and before the frames are
            // handed to the section selector.
            AlingOther();

            // SectionSelector must be set before Aling runs. A null selector throws here after all
            // the constraints have been made.
            SectionSelector.Frames1.AddRange(frames);
        }

    }
}

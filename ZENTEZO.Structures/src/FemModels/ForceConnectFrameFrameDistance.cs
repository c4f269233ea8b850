using ZENTEZO.FiniteElements;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.ElementConnectors;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Linq;

namespace ZENTEZO.Structures.FemModels
{
    public class ForceConnectFrameFrameDistance : ForceConnectElementInfoBase
    {
        LinkRelease uc;
        double ud;

        /// <summary>
        /// Release starts as Unconstrained, so the frames are joined with no restriction until it
        /// is set.
        /// </summary>
        public ForceConnectFrameFrameDistance(Frame frame1, Frame frame2, double maxnodedistance)
        {
            Release = LinkRelease.Unconstrained;
            MaxNodeDistance = maxnodedistance;
            Frame1 = frame1;
            Frame2 = frame2;
        }

        /// <summary>
        /// Type of frame to restrict the translation and rotation between both frames
        /// </summary>
        public LinkRelease Release { get; set; }

        /// <summary>
        /// Maximun distance allowed between nodes of the connected frames
        /// </summary>
        public double MaxNodeDistance { get; set; }
        public Frame Frame1 { get; set; }
        public Frame Frame2 { get; set; }

        public override StructureElement[] GetConstraintsElements()
        {
            return (new StructureElement[] { Frame1, Frame2 });
        }

        public override bool Connected()
        {
            return true;
        }

        /// <summary>
        /// Always reports the release as handled, without storing the given infos.
        /// </summary>
        public override bool ReplaceEndRelease(Frame frame, RelaseInfo[] infos)
        {
            return true;
        }

        /// <summary>
        /// The links from either frame's axis to the other's ends lying inside it, no longer than
        /// MaxNodeDistance, each releasing what Release frees.
        /// </summary>
        public override NodeLinker[] CreateLinkers(double SameNodeTolerance)
        {
            var linkers = ConnectorFrame.ConnectTwoFrame(Frame1, Frame2, SameNodeTolerance)
                .Concat(ConnectorFrame.ConnectTwoFrame(Frame2, Frame1, SameNodeTolerance))
                .Where(l => l.GetDistance() <= MaxNodeDistance).ToArray();
            foreach (var linker in linkers)
                linker.Release = Release;
            return linkers;
        }
    }
}

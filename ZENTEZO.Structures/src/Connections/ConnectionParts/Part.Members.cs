using System.Collections.Generic;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts
{
    public abstract partial class Part
    {
        /// <summary>
        /// The part's cut list (Cuts); null until the first assignment.
        /// </summary>
        HashSet<Cut> _cuts;

        /// <summary>
        /// The frame the part is attached to while it is loaded.
        /// </summary>
        internal Frame __frame;

        /// <summary>
        /// Detaches the part from its frame.
        /// </summary>
        internal void DisframeLoad()
        {
            __frame = null;
        }

        /// <summary>
        /// Rebuilds the part's drawing.
        /// </summary>
        protected void RefreshDraw()
        {
            CreateEntity();
        }
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionParts.Angles
{
    /// <summary>
    /// Where a clip angle sits on its profile; the code names no value.
    /// </summary>
    public enum ClipAngleDock
    {
    }
}

namespace ZENTEZO.Structures.Connections.ConnectionParts
{
    public abstract partial class Part
    {
        /// <summary>
        /// Offset layers the part's length is measured over: at the part's start and on the main
        /// member.
        /// </summary>
        internal PartLayer startlayer = new PartLayer();

        internal PartLayer mainframelayer = new PartLayer();

        /// <summary>
        /// The largest technical chamfer at the part's ends.
        /// </summary>
        internal double largestechchamfer;
    }

    /// <summary>
    /// An offset layer of a part (its distance from the reference).
    /// </summary>
    public class PartLayer
    {
        public double Offset { get; set; }
    }

    /// <summary>
    /// A part made on a member that it reports as its structure element.
    /// </summary>
    public interface IContainSTElement
    {
        StructureElements.StructureElement StElement { get; }
    }

    /// <summary>
    /// A part that holds a member (its frame).
    /// </summary>
    public interface IContainFrameElement
    {
        Frame Frame { get; }
    }
}

/*
 * Chooses a weld section from a frame. The frame, the direction mode, the axis and the two-side
 * flag are kept as named attributes, and each getter stores its default on first read.
 * getDirections turns the mode and axis into a vector from the frame. FindSectionInfo pairs that
 * vector with the depth found from the frame's centre; in two-side mode it also takes the opposite
 * vector with the depth found toward the next element, and averages the two.
 */
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Truses;

namespace ZENTEZO.Structures.Connections.Connectors.Welds
{
    public class WeldFrameDirectionFinder:WeldDirectionFinder
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WeldFrameDirectionFinder(Frame frame,DirectionMode mode,WeldDirection direction)
        {
            this.Frame = frame;
            this.Mode = mode;
            this.Direction = direction;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override WeldDirectionFinder CreateCopy()
        {
            // The copy refers to the same Frame object and copies the mode, the direction and the
            // two-side flag.
            WeldFrameDirectionFinder ss = new WeldFrameDirectionFinder(this.Frame, this.Mode, this.Direction);
            ss.IsControlTwoSide = this.IsControlTwoSide;
            return ss;
        }

        public Frame Frame
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.TryGetValue<Frame>("Frame", null, true);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.TrySetValue("Frame", value);
            }
        }
        public DirectionMode Mode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.TryGetValue<DirectionMode>("Mode", default(DirectionMode), true);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.TrySetValue("Mode", value);
            }
        }
        public WeldDirection Direction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.TryGetValue<WeldDirection>("Direction", default(WeldDirection), true);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.TrySetValue("Direction", value);
            }
        }
        public bool IsControlTwoSide
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.TryGetValue<bool>("IsControlTwoSide", false, true);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.TrySetValue("IsControlTwoSide", value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Vector3d getDirections()
        {
            if (this.Mode == DirectionMode.Direction)
            {
                // X and Y take the frame's X and Y directions; any other axis value takes the
                // frame's own direction.
                return this.Direction == WeldDirection.X ? this.Frame.GetXDirection() :this. Direction == WeldDirection.Y ? this.Frame.GetYDirection() : this.Frame.GetDirection();
            }
            else if (this.Mode == DirectionMode.BoundingBox)
            {
                Rectangle rectangle;
                Vector3d pos, nor;
                // When the bounding box cannot be read, control falls through to the final return,
                // which gives the same result as Direction mode.
                if (this.Frame.GetBoundingBoxInformation(out rectangle, out pos, out nor))
                {
                   // X follows the rectangle's edge 1 and Y its edge 0.
                   return this.Direction == WeldDirection.X ? rectangle.GetEdgeAsLine(1).GetDirection() : this.Direction == WeldDirection.Y ? rectangle.GetEdgeAsLine(0).GetDirection() : this.Frame.GetDirection();
                   
                }
            }
            else if (this.Mode == DirectionMode.FlangeEdgeDirection)
            {
                // X uses the flange edge direction of the frame's first section, and Y uses the
                // web direction.
                return this.Direction == WeldDirection.X ? this.Frame.GetSections()[0].GetFlangeEdgeDirection() : this.Direction == WeldDirection.Y ? this.Frame.GetWebDirection() : this.Frame.GetDirection();

            }
            // This line also covers any other mode value.
            return this.Direction == WeldDirection.X ? this.Frame.GetXDirection() : this.Direction == WeldDirection.Y ? this.Frame.GetYDirection() : this.Frame.GetDirection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override WeldSectionInfo FindSectionInfo(WeldSectionInfo[] infos)
        {
            WeldSectionInfo info1, info2;
            GeneralDirectionAndDepthFinder directionAndDepthFinder = new GeneralDirectionAndDepthFinder(this.Frame, FindDirectionMode.FromCenter);
            
            // In two-side mode, the second section info pairs the next-element depth with the
            // negated direction, and the two are averaged.
            if (this.IsControlTwoSide)
            {
                GeneralDirectionAndDepthFinder directionAndDepthFinder2 = new GeneralDirectionAndDepthFinder(this.Frame, FindDirectionMode.ToNext);
                info1 = new WeldSectionInfo(directionAndDepthFinder.GetDropWeldDirection(), directionAndDepthFinder.GetSectionInfo(), this.getDirections());
                info2 = new WeldSectionInfo(directionAndDepthFinder2.GetDropWeldDirection(), directionAndDepthFinder2.GetSectionInfo(), -1 * this.getDirections());
                return info1.GetAveraheDepth(info2);
            }
            else
            {
                info1 = new WeldSectionInfo(directionAndDepthFinder.GetDropWeldDirection(), directionAndDepthFinder.GetSectionInfo(), this.getDirections());
                return info1;
            }
        }
    }
}

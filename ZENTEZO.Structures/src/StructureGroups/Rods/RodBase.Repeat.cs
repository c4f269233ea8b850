/*
 * Builds a rod group from the frames it is laid between. The constructor or CreateRod stores the
 * frames and, when there are exactly two, CreatePointsFromFrames turns them into two structure
 * lines on Nodes[0] to Nodes[3] and points the frames' group lines along topdir and bottomdir.
 * sortframe and calculatepointsandnormalfromtwoframe share one test: a line from the first frame's
 * start along its base direction must meet the second frame's line, or a ZENTEZOException is
 * thrown. SetDependedElements later picks the frames kept as dependencies, and createrodsinner
 * lays rods spaced RodDistance apart.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media.Effects;
using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Errors;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.Rods
{
    public abstract partial class RodBase : StructureGroup
    {
        public RodBase()
        {
        }
        public override string MenuGroupType => null;

        /// <summary>
        /// With a single frame, that frame is marked movable; CreateRod repeats these same steps on
        /// an existing group.
        /// </summary>
        public RodBase(Frame[] frames)
        {
            this.frames.Clear();
            this.frames.AddRange(frames);
            CreatePointsFromFrames();
            if (frames.Length == 1) 
            {
                frames[0].CanMove = true;
            }
        }
        internal override void CreateSampleElement()
        {
        }

        public void CreateRod(Frame[] frames)
        {
            this.frames.Clear();
            this.frames.AddRange(frames);
            CreatePointsFromFrames();
            if (frames.Length == 1)
            {
                frames[0].CanMove = true;
            }
        }
        protected override void UpdateStructureGroupsInner()
        {
        }

        /// <summary>
        /// Rebuilds elements from scratch. A lone frame is the only dependency. With two or more
        /// frames, sortframe runs first and throws for frames whose lines do not meet. A frame for
        /// which MoveTotal.IntersectOrNothing holds at both node positions is left out and loses
        /// CanOffsetMove. SetProperties runs last, on the rebuilt list.
        /// </summary>
        protected internal override void SetDependedElements()
        {
            elements.Clear();
            if (frames.Count == 1)
            {
                elements.Add(frames[0]);
            }
            else
            {
                sortframe();
                foreach (Frame item in frames)
                {
                    if (!(MoveTotal.IntersectOrNothing(item.StartNode.Position) && MoveTotal.IntersectOrNothing(item.EndNode.Position)))
                    {
                        elements.Add(item);
                    }
                    else
                    {
                        item.CanOffsetMove = false;
                    }
                }
            }
            SetProperties();
        }

        private void sortframe()
        {
            Frame fr1 = frames[0];
            Frame fr2 = frames[1];
            Vector3d vector3d = fr1.BaseDirection;

            // The helper axis is global Z unless the first frame's base direction has Z exactly 1,
            // where crossing with Z would give a zero vector, so Y is taken instead.
            Vector3d vector3d2 = new Vector3d(0.0, 0.0, 1.0);
            if (vector3d.Z == 1.0)
            {
                vector3d2 = new Vector3d(0.0, 1.0, 0.0);
            }

            Vector3d direction = vector3d.Cross(vector3d2);
            Vector3d vector3d4 = StructureLine.Extend(vector3d.Multiply(100.0), fr1.StartNode.Position);
            if (!StructureLine.CheckIsLinesIntersect(fr1.StartNode.Position, vector3d4, fr2.StartNode.Position, fr2.EndNode.Position, out Vector3d _))
            {
                throw new ZENTEZOException("Parçalar paralel değil.");
            }

            // The angles are taken at each frame's start and read only frames[0] and frames[1]. A
            // difference under 0.01745 rad (about one degree) sends the pair to
            // rodrodsortcommontangetfounded; any larger difference sends it to
            // rodrodsortnormalfounded.
            double x = StructureLine.Angle(vector3d4.Subtract(fr1.StartNode.Position), direction.Subtract(fr1.StartNode.Position));
            double x2 = StructureLine.Angle(vector3d4.Subtract(fr2.StartNode.Position), direction.Subtract(fr2.StartNode.Position));
            if (Math.Abs(x - x2) < 0.01745329238474369)
            {
                rodrodsortcommontangetfounded(fr1, fr2);
            }
            else
            {
                rodrodsortnormalfounded(fr1, fr2);
            }
        }

        /// <summary>
        /// Needs this.frames to hold exactly two frames, since CalculateDir reads those rather than
        /// fr1 and fr2. bottomdir is topdir reversed, so subtracting bottomdir * 100 shifts a point
        /// 100 along topdir.
        /// </summary>
        protected void calculatepointsandnormalfromtwoframe(Frame fr1, Frame fr2, out Vector3d p1start, out Vector3d p2start, out Vector3d p1end, out Vector3d p2end, out Vector3d bottomdir, out Vector3d topdir)
        {
            topdir = CalculateDir();
            bottomdir = topdir.Revert();
            Vector3d vector3d = fr1.BaseDirection;
            Vector3d vector3d2 = new Vector3d(0.0, 0.0, 1.0);
            if (vector3d.Z == 1.0)
            {
                vector3d2 = new Vector3d(0.0, 1.0, 0.0);
            }
            Vector3d vector3d3 = vector3d.Cross(vector3d2);
            Vector3d point = StructureLine.Extend(vector3d.Multiply(100.0), fr1.StartNode.Position);
            if (!StructureLine.CheckIsLinesIntersect(fr1.StartNode.Position, point, fr2.StartNode.Position, fr2.EndNode.Position, out var appPoint))
            {
                throw new ZENTEZOException("Parçalar paralel değil.");
            }
            double num = fr2.EndNode.Position.DistanceTo(appPoint);
            double num2 = fr2.StartNode.Position.DistanceTo(appPoint);
            // point2 is the node of fr2 nearest the crossing point appPoint, or the end on a tie.
            // For example, with the end 5 away and the start 2 away, num 5 > num2 2 picks the
            // start.
            Vector3d point2 = num > num2 ? fr2.StartNode.Position : fr2.EndNode.Position;
            double x = StructureLine.Angle(point.Subtract(fr1.StartNode.Position), vector3d3.Subtract(fr1.StartNode.Position));
            double x2 = StructureLine.Angle(point.Subtract(point2), vector3d3.Subtract(point2));
            // When the angles at fr1's start and at point2 differ by a degree or more, both lines
            // become fr2 shifted 100 along topdir, so p1 and p2 coincide.
            if (!(Math.Abs(x - x2) < 0.01745329238474369))
            {
                p2start = fr2.StartNode.Position.Subtract(bottomdir.Multiply(100.0));
                p2end = fr2.EndNode.Position.Subtract(bottomdir.Multiply(100.0));
                p1start = p2start;
                p1end = p2end;
                return;
            }
            // num3 is 0 when fr2's end is the nearer node. In that branch p2 is fr2 shifted and p1
            // runs between point2 and appPoint; branch 1 swaps the roles of p1 and p2.
            int num3 = 0;
            if (num < num2)
            {
                num3 = 0;
            }
            else
            {
                num3 = 1;
            }
            if (num3 == 0)
            {
                p2start = fr2.StartNode.Position.Subtract(bottomdir.Multiply(100.0));
                p2end = fr2.EndNode.Position.Subtract(bottomdir.Multiply(100.0));
                // The IntersectOrNothing checks pair fr1's ends with fr2's ends in turn, and the
                // first that holds decides which of point2 and appPoint begins p1.
                if (fr1.StartNode.Position.IntersectOrNothing(fr2.StartNode.Position))
                {
                    p1start = point2;
                    p1end = appPoint;
                    return;
                }
                if (fr1.EndNode.Position.IntersectOrNothing(fr2.StartNode.Position))
                {
                    p1end = point2;
                    p1start = appPoint;
                    return;
                }
                if (fr1.StartNode.Position.IntersectOrNothing(fr2.EndNode.Position))
                {
                    p1start = point2;
                    p1end = appPoint;
                    return;
                }
                if (fr1.EndNode.Position.IntersectOrNothing(fr2.EndNode.Position))
                {
                    p1end = point2;
                    p1start = appPoint;
                    return;
                }
                // When no pair of ends matched, the distances from fr2's end to fr1's two ends
                // decide: if fr1's start is the farther one, p1 begins at point2.
                num = fr2.EndNode.Position.DistanceTo(fr1.StartNode.Position);
                num2 = fr2.EndNode.Position.DistanceTo(fr1.EndNode.Position);
                if (num > num2)
                {
                    p1start = point2;
                    p1end = appPoint;
                }
                else
                {
                    p1start = appPoint;
                    p1end = point2;
                }
                return;
            }
            p1start = fr2.StartNode.Position.Subtract(bottomdir.Multiply(100.0));
            p1end = fr2.EndNode.Position.Subtract(bottomdir.Multiply(100.0));
            // This branch tries pairs with fr2's end first, mirroring the order of the branch
            // above.
            if (fr1.StartNode.Position.IntersectOrNothing(fr2.EndNode.Position))
            {
                p2start = point2;
                p2end = appPoint;
                return;
            }
            if (fr1.EndNode.Position.IntersectOrNothing(fr2.EndNode.Position))
            {
                p2end = point2;
                p2start = appPoint;
                return;
            }
            if (fr1.StartNode.Position.IntersectOrNothing(fr2.StartNode.Position))
            {
                p2start = point2;
                p2end = appPoint;
                return;
            }
            if (fr1.EndNode.Position.IntersectOrNothing(fr2.StartNode.Position))
            {
                p2end = point2;
                p2start = appPoint;
                return;
            }
            num = fr2.EndNode.Position.DistanceTo(fr1.StartNode.Position);
            num2 = fr2.EndNode.Position.DistanceTo(fr1.EndNode.Position);
            if (num > num2)
            {
                p2start = appPoint;
                p2end = point2;
            }
            else
            {
                p2start = point2;
                p2end = appPoint;
            }
        }

        /// <summary>
        /// Needs four nodes in Nodes, and builds nothing for any frame count other than two. Both
        /// lines get TagIndex * 10 (TagIndex 3 gives 30), and the second is told apart by
        /// GroupLineIndex 1. The frames' group lines must be FrameLine for the casts to succeed.
        /// </summary>
        protected void CreatePointsFromFrames()
        {
            if (frames.Count == 2)
            {
                calculatepointsandnormalfromtwoframe(frames[0], frames[1], out var p1start, out var p2start, out var p1end, out var p2end, out var bottomdir, out var topdir);
                StructureLine structureLine = new StructureLine(p1start, p1end, Nodes[0], Nodes[1]);
                structureLine.TagIndex = TagIndex * 10;
                Lines.Add(structureLine);
                StructureLine structureLine2 = new StructureLine(p2start, p2end, Nodes[2], Nodes[3]);
                structureLine2.GroupLineIndex = 1;
                structureLine2.TagIndex = TagIndex * 10;
                Lines.Add(structureLine2);
                ((FrameLine)frames[0].StructureLine.GroupLine).Direction = topdir;
                ((FrameLine)frames[0].StructureLine.GroupLine).SetSameDirectionAllLines();
                ((FrameLine)frames[1].StructureLine.GroupLine).Direction = bottomdir;
                ((FrameLine)frames[1].StructureLine.GroupLine).SetSameDirectionAllLines();
            }
        }

        // RodSpacing (Boşluk) özelliği
        public float RodDistance { get; set; } = 0.2f;

        // Rod'un hangi düzlemde veya şekilde kurulacağını belirlemek için (Tekli, çift, vb.)
        public RodSpanType RodSpanType { get; set; } = RodSpanType.Tekli;

        // Rodun malzeme tipi
        public FrameSteelMaterial Material { get; set; } = null;

        // Uzatma miktarı (isteğe bağlı, RodExtend)
        public float RodExtend { get; set; } = 0.0f;

        // Hangi kesit profili (RodSection) kullanılacak?
        public SectionSelector SectionSelector { get; set; } = null;

        public bool IsChangeNormal { get; set; } = true;

        public Frame[] MainFrames { get; set; } = null;

        /// <summary>
        /// Adds the two frames' start-to-end unit directions and normalizes the sum. For example,
        /// (1,0,0) and (0,1,0) give about (0.707,0.707,0). Node order therefore matters: frames
        /// drawn the same way give their shared direction.
        /// </summary>
        public Vector3d CalculateDir()
        {
            if (frames.Count != 2)
            {
                throw new ZENTEZOException("Rod en az iki frame ile oluşturulmalı!");
            }

            Vector3d dir1 = frames[0].StartNode.Position.DirectionTo(frames[0].EndNode.Position);
            Vector3d dir2 = frames[1].StartNode.Position.DirectionTo(frames[1].EndNode.Position);

            Vector3d avg = (dir1 + dir2).Normalize();
            return avg;
        }

        /// <summary>
        /// bottomdir stays the zero vector unless ExtraDimensions is longer than 0.01; then it is
        /// the reverse of the first frame's base direction crossed with topdir.
        /// </summary>
        internal void CalculateDirs(out Vector3d topdir, out Vector3d bottomdir)
        {
            bottomdir = new Vector3d();
            topdir = CalculateDir();
            Vector3d direction = frames[0].BaseDirection;
            Vector3d vector3d = topdir;
            Vector3d vector3d2 = direction.Cross(vector3d);
            if (ExtraDimensions.Length() > 0.01)
            {
                bottomdir = vector3d2.Revert();
            }
        }

        /// <summary>
        /// Places rod number indexofset at RodDistance * (0.5 + indexofset) along the direction
        /// from startofset to endofset. With the default 0.2, rod 0 sits 0.1 in and rod 1 sits 0.3
        /// in, so neighbouring rods are 0.2 apart. The frame section is set only when a
        /// SectionSelector is given.
        /// </summary>
        protected Frame[] createrodsinner(Vector3d start, Vector3d end, int indexofset, Vector3d startofset, Vector3d endofset)
        {
            Vector3d start2 = StructureLine.Extend(startofset, start.Add(startofset.DirectionTo(endofset).Multiply(RodDistance * (0.5 + indexofset))));
            Vector3d end2 = StructureLine.Extend(endofset, end.Add(startofset.DirectionTo(endofset).Multiply(RodDistance) * (0.5 + indexofset)));
            Frame frame = new Frame(start2, end2);
            frame.Material = Material;
            if (SectionSelector != null) frame.FrameSection = SectionSelector.CurrentFrameSection;
            frame.FrameType = FrameType.Default;
            return new Frame[] { frame };
        }

        public override StructureGroup CreateCopy(CopyData data)
        {
            return null;
        }

        public override void Move(CopyData data)
        {
        }

        public override StructureGroup CreateCopyProperties()
        {
            return null;
        }



        public override MoveInfo MoveInfo => null;

        /// <summary>
        /// Key under which SetDrawingElements files the group's rods in its GroupElementList; it is
        /// assigned once, in the static constructor.
        /// </summary>
        public static readonly string RodBeamsKey;

        static RodBase()
        {
            RodBase.RodBeamsKey = "RodBeamsKey";
        }
    }
}

/*
 * Lays rods from the group's frames and the lines drawn alongside them. create_gergiler builds
 * rods along a single frame, or along both frames of a pair, splitting the pair's first rods at
 * their joint. It then stores the rods, tags them, and adds one StructureLine for each rod. When
 * ExtraDimensions is non-zero, it also builds secondary lines from the nearest frames. For the
 * first and last rods it then adds a segment measured from a reference point taken from the
 * sections. CreateCopy and CreateCopyProperties both use MemberwiseClone, so collections are
 * shared with the original. Move composes its rotations into React and hands the result on through
 * the copy data.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.Rods
{
    public partial class RodGroupSimple : RodBase
    {
        public RodGroupSimple() : base() { }

        public RodGroupSimple(Frame[] frames) : base(frames) { }

        public Frame[] RodFrames { get => rodFrames; }
        private Frame[] CreateRodFramesTekli()
        {
            Frame[] result = null;
            // Used only for a single frame; with any other count it returns null.
            if (frames.Count == 1)
            {
                CalculateDirs(out Vector3d topdir, out Vector3d bottomdir);
                Frame frame1 = frames[0];
                Vector3d start = frame1.StartNode.Position;
                Vector3d end = frame1.EndNode.Position;
                // Each end point is passed through Vector3d.ApplyIfEqual with the frame's joint
                // BasePoint and OriginPoint before the rods are laid.
                start = Vector3d.ApplyIfEqual(start, frame1.StartJoint.BasePoint, frame1.StartJoint.OriginPoint);
                end = Vector3d.ApplyIfEqual(end, frame1.EndJoint.BasePoint, frame1.EndJoint.OriginPoint);
                result = createrodsinner(start, end, 0, topdir, bottomdir);
            }
            return result;
        }

        private Frame[] CreateRodFrameÇiftli()
        {
            return null;
        }

        protected override void create_gergiler()
        {
            // With no frames, the rods, lines and secondary lines are left as they were.
            if (frames.Count <= 0) return;
            Frame frame = null;
            Frame frame2 = null;
            Vector3d startofset;
            Vector3d startofset2;
            Vector3d endofset;
            Vector3d endofset2;
            CalculateDirs(out Vector3d topdir, out Vector3d bottomdir);
            Frame[] array = null;
            // Copies each tagged line's group index onto its frames before any rods are built,
            // since later steps filter on LineGroupIndex.
            foreach (StructureLine item in base.TaggedLines)
            {
                for (int i = 0; i < item.FramesInLine.Length; i++)
                {
                    item.FramesInLine[i].LineGroupIndex = item.GroupLineIndex;
                }
            }
            if (frames.Count == 1)
            {
                array = CreateRodFramesTekli();
            }
            else if (frames.Count == 2)
            {
                frame = frames[0];
                frame2 = frames[1];
                Vector3d start = frame.StartNode.Position;
                Vector3d end = frame.EndNode.Position;
                // For a pair, these directions replace the ones from CalculateDirs.
                calculatepointsandnormalfromtwoframe(frame, frame2, out startofset, out startofset2, out endofset, out endofset2, out bottomdir, out topdir);
                start = Vector3d.ApplyIfEqual(start, frame.StartJoint.BasePoint, frame.StartJoint.OriginPoint);
                end = Vector3d.ApplyIfEqual(end, frame.EndJoint.BasePoint, frame.EndJoint.OriginPoint);
                array = createrodsinner(start, end, 0, topdir, bottomdir);
                start = frame2.StartNode.Position;
                end = frame2.EndNode.Position;
                start = Vector3d.ApplyIfEqual(start, frame2.StartJoint.BasePoint, frame2.StartJoint.OriginPoint);
                end = Vector3d.ApplyIfEqual(end, frame2.EndJoint.BasePoint, frame2.EndJoint.OriginPoint);
                Frame[] array2 = createrodsinner(start, end, 1, topdir, bottomdir);
                // Only the first rod of each frame goes into the split, and its result replaces
                // array.
                array = rodrodjointsplit(array[0], array2[0]);
                Frame[] array3 = array;
                // Each split rod takes its end-point properties and group-line direction from the
                // second frame's first rod, and that direction is spread to all lines in the
                // group.
                foreach (Frame frame3 in array3)
                {
                    ((Point)frame3.EndPoints[0]).Property = ((Point)array2[0].EndPoints[0]).Property;
                    ((Point)frame3.EndPoints[1]).Property = ((Point)array2[0].EndPoints[1]).Property;
                    ((FrameLine)frame3.StructureLine.GroupLine).Direction = ((FrameLine)array2[0].StructureLine.GroupLine).Direction;
                    ((FrameLine)frame3.StructureLine.GroupLine).SetSameDirectionAllLines();
                }
            }
            // A null array, for example with three or more frames, leaves rods and Lines
            // unchanged, although rodsecondlines is still cleared below.
            if (array != null)
            {
                rods.Clear();
                rods.AddRange(array);
                foreach (Frame item2 in array)
                {
                    item2.LineType = RodBase.RodBeamsKey;
                }
                foreach (Frame item3 in array)
                {
                    // Each rod gets its own structure line with Nodes[4] and Nodes[5], tagged with
                    // ten times this group's TagIndex.
                    StructureLine structureLine = new StructureLine(item3.StartNode.Position, item3.EndNode.Position, Nodes[4], Nodes[5]);
                    structureLine.TagIndex = base.TagIndex * 10;
                    Lines.Add(structureLine);
                }
            }
             
            rodsecondlines.Clear();
            // The secondary lines are only built when ExtraDimensions is longer than 0.01 and
            // there are at least two rods.
            if (ExtraDimensions.Length() > 0.01)
            {
                if (array != null && array.Length > 1)
                {
                    rodfrontlines.Clear();
                    rodfrontlines.Add(array.First());
                    rodfrontlines.Add(array.Last());
                    foreach (StructureLine item4 in Lines)
                    {
                        // Lines with no tag are processed, as are lines tagged with this group's
                        // TagIndex; lines with any other tag are skipped.
                        if (item4.TagIndex != null && item4.TagIndex != TagIndex) continue;
                        item4.FramesInLine[0].LineGroupIndex = item4.GroupLineIndex;
                        Frame[] framesInLine = item4.FramesInLine;
                        foreach (Frame item5 in framesInLine)
                        {
                            if (item5.LineGroupIndex != "0")
                            {
                                continue;
                            }
                            if (item5.LineGroupIndex == "0")
                            {
                                Vector3d start2 = item5.StartNode.Position;
                                Vector3d direction = topdir;
                                Frame[] array4 = ZENTEZOLib.StaticFunctions.ByPassNull(NearestFrame(start2));
                                // The frames nearest the rod's start are transformed using topdir;
                                // the new frame then runs between the rod's translated end
                                // positions.
                                Transform t = new Transform(null, direction);
                                foreach (Frame item6 in array4)
                                {
                                    item6.Transform(t);
                                }
                                Vector3d start3 = item5.StartPoint.TranslatedPosition;
                                Vector3d end2 = item5.EndPoint.TranslatedPosition;
                                Frame frame4 = new Frame(start3, end2);
                                // If a nearest frame shares the rod's group line, the index gets
                                // "2" appended ("0" becomes "02"); otherwise it is the group
                                // line's own index.
                                frame4.LineGroupIndex = (Array.Exists(array4, (Frame f) => f.StructureLine.GroupLine == item5.StructureLine.GroupLine) ? (item5.LineGroupIndex + "2") : item5.StructureLine.GroupLineIndex.ToString());
                                frame4.FrameSection = ColumnSection;
                                frame4.Material = Material;
                                frame4.FrameType = FrameType.Default;
                                frame4.LineType = FriendShipLineKey;
                                rodsecondlines.Add(frame4);
                               
                            }
                        }
                    }
                }
            }
            for (int l = 0; array != null && l < array.Length; l++)
            {
                // Only the first and last rods get an extra segment.
                if (l != 0 && l != array.Length - 1) continue;
                Vector3d start4 = array[l].StartPoint.Position;
                Vector3d start5 = array[l].EndPoint.Position;
                Vector3d point = array[l].StartPoint.Position;
                Vector3d point2 = array[l].EndPoint.Position;
                Vector3d presentExtraFromSections = GetPresentExtraFromSections(start4, start5, point, point2);
                // True when the reference point is closer to the rod's start, which then becomes
                // the near end.
                bool num = presentExtraFromSections.DistanceTo(start4) < presentExtraFromSections.DistanceTo(start5);
                Vector3d vector3d = new Vector3d();
                Vector3d vector3d2 = new Vector3d();
                if (num)
                {
                    vector3d = array[l].StartPoint.Position;
                    vector3d2 = array[l].EndPoint.Position;
                }
                else
                {
                    vector3d = array[l].EndPoint.Position;
                    vector3d2 = array[l].StartPoint.Position;
                }
                Vector3d vector3d3 = presentExtraFromSections.DirectionTo(vector3d);
                Vector3d vector3d4 = vector3d2.Subtract(vector3d);
                // The angle is in degrees, and its cosine times the distance projects the
                // reference distance onto the rod. For example, a distance of 500 at 60° gives
                // 250, and with Qh = 100 the segment is 150 long, laid from the near end toward
                // the far end.
                double num2 = Matem.DirectionalAngle(vector3d3, vector3d4, bottomdir);
                double num3 = Math.Cos(num2.ToRadians());
                double num4 = num3 * presentExtraFromSections.DistanceTo(vector3d);
                num4 = Math.Abs(num4 - Qh);
                Vector3d start6 = vector3d.Add(vector3d4.Normalize().Multiply(num4));
                Frame frame5 = new Frame(vector3d, start6);
                frame5.LineType = FriendShipLineKey;
                frame5.FrameSection = ColumnSection;
                frame5.Material = Material;
                frame5.FrameType = FrameType.Default;
                rodsecondlines.Add(frame5);
                // Only when IsFront is set and no front lines were chosen above are the first and
                // last entries of Rods used.
                if (IsFront && rodfrontlines.Count == 0)
                {
                    rodfrontlines.Add(Rods.First());
                    rodfrontlines.Add(Rods.Last());
                }
            }
        }

        public override StructureGroup CreateCopy(CopyData data)
        {
            // MemberwiseClone is shallow, so the copy shares lists and referenced objects with
            // this group; only Center and the settings flag are set anew.
            RodGroupSimple other = (RodGroupSimple)MemberwiseClone();
            other.SettingsSetted = false;
            other.Center = other.Center.TransformWith(data.TransformMatrix);
            // Records the old-to-new Guid pairing in the copy data.
            data.Add(Guid, other.Guid);
            return other;
        }

        public override void Move(CopyData data)
        {
            Transform tRotate = new Transform(new Vector3d(0.0, 0.0, (0.0 - data.ZAxisRotate).ToRadians()));
            Transform tRevert = new Transform(Vector3d.Zero, data.ZAxisRotate);
            Transform t3 = new Transform(Vector3d.Zero, data.RotateDir.AngleTo(new Vector3d(0.0, 1.0, 0.0)));
            // React is multiplied by the rotation undoing ZAxisRotate, then by the ZAxisRotate
            // transform, then by the rotation from RotateDir to the Y axis, in that order.
            React *= tRotate.Matrix;
            React *= tRevert.Matrix;
            React *= t3.Matrix;
            data.LastTransForm = React;
            // The stored transform is followed by data.zMove before the group moves.
            baseTransform = data.LastTransForm * data.zMove.Matrix;
            Move((ulong)ZENTEZOTotalMove.Pzağır);
        }

        public override StructureGroup CreateCopyProperties()
        {
            // A shallow clone, unlike RodBase's version, which clones the material, frame array
            // and section selector.
            return (StructureGroup)MemberwiseClone();
        }
    }
}

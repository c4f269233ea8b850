/*
 * Builds rod frames for a group of one or two frames, plus optional top-rod, bolt and edge-line
 * frames. create_gergiler drives the work: it derives directions, copies tagged line group indices
 * onto frames, then hands off to CreateRodFramesTekli for one frame or CreateRodFrameÇiftli for
 * two. The pair builder picks rod ends from the frames' offset lines. When TopEdgeOfset is above
 * 0.01 it shifts those ends, fills rods with the main pieces and two bolt pieces, and may swap in
 * CreateTopRod's result, which depends on FirstSetDirs. Returned pieces are retagged RodBeamsKey
 * and get StructureLines in Lines, then the edge-line lists are rebuilt.
 */
using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.StructureGroups.Rods
{
    /// <summary>
    /// Rod group with an optional top rod and square bolt pieces at both ends, for a pair of
    /// frames.
    /// </summary>
    public class RodGroup : RodBase
    {
        public RodGroup() : base() { }

        public RodGroup(Frame[] frames) : base(frames) { }

        /// <summary>
        /// Sets the inward shift of both rod ends (half of the value at each end) and the bolt
        /// square side (the value minus 0.2); at 0.01 or below, the shift and the bolt and top-rod
        /// pieces are all skipped.
        /// </summary>
        public float TopEdgeOfset { get; set; } = 0.1f;

        public float TopRodExtend { get; set; } = 0.1f;

        /// <summary>
        /// Length of the offset from each shifted rod end along that end's direction; the resulting
        /// points end the top-rod and bolt pieces.
        /// </summary>
        public float ToprodRadius { get; set; } = 0.02f;

        /// <summary>
        /// Exposes the inherited rodFrames array, not the rods list that the builders in this class
        /// fill.
        /// </summary>
        public Frame[] RodFrames { get => rodFrames; }
        /// <summary>
        /// Returns null unless exactly one frame is present.
        /// </summary>
        private Frame[] CreateRodFramesTekli()
        {
            // result stays null for any other frame count, and create_gergiler treats null as no
            // rods to add.
            Frame[] result = null;
            if (frames.Count == 1)
            {
                CalculateDirs(out Vector3d topdir, out Vector3d bottomdir);
                Frame frame1 = frames[0];
                Vector3d start = frame1.StartNode.Position;
                Vector3d end = frame1.EndNode.Position;
                // An end equal to the joint's base point is replaced by the joint's origin point;
                // any other end is kept as it is.
                start = Vector3d.ApplyIfEqual(start, frame1.StartJoint.BasePoint, frame1.StartJoint.OriginPoint);
                end = Vector3d.ApplyIfEqual(end, frame1.EndJoint.BasePoint, frame1.EndJoint.OriginPoint);
                // Index 0 and the two directions go to the shared builder createrodsinner, which
                // returns the rod pieces.
                result = createrodsinner(start, end, 0, topdir, bottomdir);
            }
            return result;
        }


        /// <summary>
        /// When false, no top-rod pieces are made, both bolt pieces are tagged RodMinimumKey, and
        /// CreateTopRod is never called.
        /// </summary>
        public bool IscreateTopRod { get; set; } = true;

        /// <summary>
        /// Reference direction whose angle and Z sign CreateTopRod uses to orient the top rod.
        /// </summary>
        private Vector3d? FirstSetDirs = null;


        /// <summary>
        /// Builds the rod for a frame pair, plus top-rod and bolt pieces when TopEdgeOfset is above
        /// 0.01.
        /// </summary>
        private Frame[] CreateRodFrameÇiftli()
        {
            // The two-slot array is replaced by the first createrodsinner result before anything
            // reads it.
            Frame[] array = new Frame[2];
            CalculateDirs(out Vector3d topdir, out Vector3d bottomdir);
            // From the two frames and topdir, this yields each frame's offset-line endpoints and
            // one end direction per frame.
            calculatedirsandpointssetsbetweentwoframe(frames[0], frames[1], topdir, out Vector3d frlinesp1start, out Vector3d frlinesp2start, out Vector3d frlinesp1end, out Vector3d frlinesp2end, out Vector3d fr1dirs, out Vector3d fr2dirs);
            Line line1 = Line.Instance(frlinesp1start, frlinesp1end);
            Line line2 = Line.Instance(frlinesp2start, frlinesp2end);
            Vector3d start = line1.Start;
            Vector3d vector3d = line2.Start;
            // The angle is in radians, as the comparisons below against 60° and π show.
            double num = line2.AngleTo(line1);
            // 1.047 rad is 60°. Near-parallel lines (within 60° either way) take the opposite end
            // choice from steep ones.
            if (num <= 1.0471975511975881 || Math.Abs(3.1415926535197932 - num) <= 1.0471975511975881)
            {
                // For near-parallel lines, the start nearer line2's end is kept and the other
                // point moves to an end. For example, if line1's start is 1 from line2's end and
                // line2's start is 3 from it, the rod runs from line1.Start to line2.End.
                if (start.DistanceTo(line2.End) < vector3d.DistanceTo(line2.End))
                {
                    vector3d = line2.End;
                }
                else
                {
                    start = line1.End;
                }
            }
            else if (start.DistanceTo(line2.End) < vector3d.DistanceTo(line2.End))
            {
                // Steep lines flip the choice: with the same distances of 1 and 3, the rod runs
                // from line1.End to line2.Start.
                start = line1.End;
            }
            else
            {
                vector3d = line2.End;
            }
            // Both ends are compared only against each frame's start joint, so an end taken from a
            // line end is replaced only if it equals that start joint's base point.
            start = Vector3d.ApplyIfEqual(start, frames[0].StartJoint.BasePoint, frames[0].StartJoint.OriginPoint);
            vector3d = Vector3d.ApplyIfEqual(vector3d, frames[1].StartJoint.BasePoint, frames[1].StartJoint.OriginPoint);
            // Without a top rod, both end offsets fall back to topdir, so the rod stays in one
            // plane.
            if (!IscreateTopRod)
            {
                fr1dirs = topdir;
                fr2dirs = topdir;
            }
            // This is the first build of the main rod, with fr1dirs as the second direction; it is
            // rebuilt below when TopEdgeOfset is above 0.01.
            array = createrodsinner(start, vector3d, 0, topdir, fr1dirs);
            // These two are kept only to pass to CreateTopRod below.
            Frame frame = frames[0];
            Frame frame2 = frames[1];
            if (TopEdgeOfset > 0.01f)
            {
                // Both ends are pulled inward by half of TopEdgeOfset. The end step uses the
                // already updated start, so the two shifts are not symmetric.
                start = StructureLine.Extend(start, vector3d.Add(start.DirectionTo(vector3d).Multiply(TopEdgeOfset / 2f)));
                vector3d = StructureLine.Extend(vector3d, start.Add(start.DirectionTo(vector3d).Multiply(TopEdgeOfset / 2f)));
                // The offset points lie ToprodRadius from the shifted ends; with the 0.02 default
                // and a unit fr1dirs, vector3d6 sits 0.02 from the shifted start.
                Vector3d vector3d6 = start.Add(fr1dirs.Multiply(ToprodRadius));
                Vector3d vector3d7 = vector3d.Add(fr2dirs.Multiply(ToprodRadius));
                Frame frame3 = null;
                Frame frame4 = null;
                if (IscreateTopRod)
                {
                    // Each top-rod piece runs from a shifted end to its offset point and copies
                    // material, section, type and rotation from the matching frame.
                    frame3 = new Frame(start, vector3d6);
                    frame3.Material = frames[0].Material;
                    frame3.FrameSection = frames[0].FrameSection;
                    frame3.FrameType = frames[0].FrameType;
                    // This literal group index keeps the top-rod pieces together; other code may
                    // match it, so change it with care.
                    frame3.LineGroupIndex = "#шs123";
                    frame3.LineType = RodMinimumKey;
                    frame3.ZRotate = frames[0].ZRotate;
                    frame4 = new Frame(vector3d, vector3d7);
                    frame4.Material = frames[1].Material;
                    frame4.FrameSection = frames[1].FrameSection;
                    frame4.FrameType = frames[1].FrameType;
                    frame4.LineGroupIndex = "#шs123";
                    frame4.LineType = RodMinimumKey;
                    frame4.ZRotate = frames[1].ZRotate;
                }
                // array holds one frame here, so in practice the topdir branch is taken.
                array = ((!(array.Length > 1)) ? createrodsinner(start, vector3d, 0, topdir, topdir) : createrodsinner(start, vector3d, 0, topdir, new Vector3d(0.0, 0.0, -1.0)));
                // The bolt pieces share their endpoints with the top-rod pieces, one at each end
                // of the rod.
                Frame frame5 = new Frame(start, vector3d6);
                // Bolt pieces take RodMinimumKey without a top rod and FriendShipLineKey with one.
                if (!IscreateTopRod)
                {
                    frame5.LineType = RodMinimumKey;
                }
                else
                {
                    frame5.LineType = FriendShipLineKey;
                }
                // Both bolt pieces get this same group-type literal on their structure line.
                frame5.StructureLine.GroupType = "#Cıvata";
                // The bolt section side is TopEdgeOfset minus 0.2. With the 0.1 default this is
                // -0.1, so a positive section needs TopEdgeOfset above 0.2.
                frame5.FrameSection = new ZENTEZOSection(RectangleSection.CreateSquare(TopEdgeOfset - 0.2f, TopEdgeOfset - 0.2f));
                // Material, type and rotation come from the first frame; the section is set
                // separately just above.
                frame5.Material = frames[0].Material;
                frame5.FrameType = frames[0].FrameType;
                frame5.ZRotate = frames[0].ZRotate;
                // Like frame5, frame6 copies its frame's FrameType.
                Frame frame6 = new Frame(vector3d, vector3d7);
                if (!IscreateTopRod)
                {
                    frame6.LineType = RodMinimumKey;
                }
                else
                {
                    frame6.LineType = FriendShipLineKey;
                }
                frame6.StructureLine.GroupType = "#Cıvata";
                frame6.FrameSection = new ZENTEZOSection(RectangleSection.CreateSquare(TopEdgeOfset - 0.2f, TopEdgeOfset - 0.2f));
                frame6.Material = frames[1].Material;
                frame6.FrameType = frames[1].FrameType;
                frame6.ZRotate = frames[1].ZRotate;
                if (IscreateTopRod)
                {
                    // The nearer pair of cross ends decides which line is measured against the
                    // other.
                    if (frlinesp1start.DistanceTo(frlinesp2end) < frlinesp2start.DistanceTo(frlinesp1end))
                    {
                        // line5 and line6 are only aliases of line1 and line2; the sole difference
                        // from the other branch is the order passed to AngleTo.
                        Line line5 = line1;
                        Line line6 = line2;
                        double num2 = line6.AngleTo(line5);
                        // For lines within 60° of parallel or anti-parallel, CreateTopRod takes
                        // over. Its result is used only when it is not empty.
                        if (num2 <= 1.0471975511975881 || Math.Abs(3.1415926535197932 - num2) <= 1.0471975511975881)
                        {
                            // All six inputs are the unshifted offset-line points, not the shifted
                            // rod ends.
                            Frame[] array2 = CreateTopRod(frame, frame2, frlinesp1start, frlinesp2start, frlinesp1end, frlinesp2end);
                            if (array2.Length != 0)
                            {
                                array = array2;
                            }
                        }
                        else
                        {
                            // line7 is the shifted rod, and line8 joins the two offset points.
                            Line line7 = new Line(start, vector3d);
                            Line line8 = new Line(vector3d6, vector3d7);
                            // A plain rod along +Z is placed only when the rod and its offset line
                            // are within one degree of perpendicular.
                            if (Math.Abs(1.5707963267858174 - line7.AngleTo(line8)) < 0.017453292519943295)
                            {
                                array = createrodsinner(start, vector3d, 0, topdir, new Vector3d(0.0, 0.0, 1.0));
                            }
                        }
                    }
                    else
                    {
                        // This mirrors the branch above with the two lines' roles swapped; both
                        // branches call CreateTopRod with the same arguments.
                        Line line9 = line2;
                        Line line10 = line1;
                        double num2 = line9.AngleTo(line10);
                        if (num2 <= 1.0471975511975881 || Math.Abs(3.1415926535197932 - num2) <= 1.0471975511975881)
                        {
                            Frame[] array2 = CreateTopRod(frame, frame2, frlinesp1start, frlinesp2start, frlinesp1end, frlinesp2end);
                            if (array2.Length != 0)
                            {
                                array = array2;
                            }
                        }
                        else
                        {
                            Line line11 = new Line(start, vector3d);
                            Line line12 = new Line(vector3d6, vector3d7);
                            if (Math.Abs(1.5707963267858174 - line11.AngleTo(line12)) < 0.017453292519943295)
                            {
                                array = createrodsinner(start, vector3d, 0, topdir, new Vector3d(0.0, 0.0, 1.0));
                            }
                        }
                    }
                }
                // rods ends up as the main rod pieces followed by the two bolt pieces.
                rods.Clear();
                // rods is filled only inside this block, so when TopEdgeOfset is small it keeps
                // whatever it held before this call.
                rods.AddRange(array);
                rods.Add(frame5);
                rods.Add(frame6);
            }
            // The return value holds only the main rod pieces; the bolt pieces reach the caller
            // only through rods.
            return array;
        }
        /// <summary>
        /// Builds a top rod from stored first directions. It returns an empty array when
        /// FirstSetDirs is unset, which callers treat as no change.
        /// </summary>
        private Frame[] CreateTopRod(Frame frame1, Frame frame2, Vector3d start1, Vector3d start2, Vector3d end1, Vector3d end2)
        {
            // This stays empty unless FirstSetDirs is set and the two lines pass the 5° test.
            Frame[] rod = new Frame[0];

            if (FirstSetDirs != null)
            {
                // Despite the name, this holds the direction from start1 to end1, not a point.
                Vector3d startPoint = start1.DirectionTo(end1);
                Vector3d previousDirectionReverted = startPoint.Revert();
                // The sign of the stored direction's Z picks the turning sense of the angle.
                double angle = previousDirectionReverted.AngleTo(FirstSetDirs.Value) * Math.Sign(FirstSetDirs.Value.Z);

                // endPoint is Yatay rotated with the signed angle in the Y slot; it is used as an
                // offset vector added to the chosen end of line2.
                Vector3d endPoint = Vector3d.Yatay.Rotate(new Vector3d(0, angle, 0));

                Line line1 = new Line(start1, end1);
                Line line2 = new Line(start2, end2);
                bool reverted = false;

                // When the second line points back against the first, its start is used as the
                // anchor and reverted is set.
                if (line2.AngleTo(line1) > Math.PI / 2)
                {
                    // start2 and end2 are overwritten here, so from this point they no longer hold
                    // the caller's values.
                    end2 = line2.Start;
                    start2 = end2.Add(endPoint);
                    reverted = true;
                }
                else
                {
                    end2 = line2.End;
                    start2 = end2.Add(endPoint);
                }
                // 0.087 rad is 5°; past that tolerance no rod is produced.
                if (line1.AngleTo(line2) < 0.08726646351814271)
                {
                    // Together with reverted, this test picks the anchor: the rod starts at end1
                    // when this test and reverted agree, and at end2 when they differ.
                    if (start1.DistanceTo(start2) > end1.DistanceTo(end2))
                    {
                        if (reverted)
                        {
                            // A quarter turn about Y gives two candidate offsets; if the first
                            // comes out horizontal, X is tried instead, and the method throws if
                            // that is horizontal too.
                            IEnumerable<Vector3d> source = start1.DirectionTo(start2).Rotate(new Vector3d(0.0, 1.5707963267848843, 0.0));
                            if (source.First() == Vector3d.Yatay)
                            {
                                source = start1.DirectionTo(start2).Rotate(new Vector3d(1.5707963267848843, 0.0, 0.0));
                                if (source.First() == Vector3d.Yatay)
                                {
                                    throw new ZENTEZOException("tesput");
                                }
                            }
                            // start1 plus (d minus start1) is just d, so line3 runs from the
                            // candidate value d to d plus (end2 minus start2); line4 does the same
                            // with the other candidate.
                            Line line3 = new Line(start1.Add(source.First().Subtract(start1)), end2.Add(source.First().Subtract(start2)));
                            Line line4 = new Line(start1.Add(source.Last().Subtract(start1)), end2.Add(source.Last().Subtract(start2)));
                            // The candidate line nearer the first line's direction is used.
                            if (line1.AngleTo(line3) <= line1.AngleTo(line4))
                            {
                                // This connecting line runs from end1 to the candidate's end, and
                                // its angle to the candidate picks the direction argument below.
                                Line line3AndLine1 = new Line(end1, line3.End);

                                // A rod at right angles, within one degree, uses the connecting
                                // line's direction; any other angle falls back to the reversed
                                // frame direction and marks the rod RodMinimumKey.
                                if (Math.Abs(1.5707963267858174 - line3AndLine1.AngleTo(line3)) < 0.017453292519943295)
                                {
                                    rod = createrodsinner(end1, line3.End, 0, new Vector3d(0.0, 0.0, -1.0), line3AndLine1.DirectionFor().Normalize());
                                }
                                else
                                {
                                    rod = createrodsinner(end1, line3.End, 0, new Vector3d(0.0, 0.0, -1.0), startPoint.Revert().Normalize());
                                    // Indexing rod[0] requires createrodsinner to have returned at
                                    // least one piece.
                                    rod[0].LineType = RodMinimumKey;
                                }
                            }
                            else
                            {
                                Line line4AndLine1 = new Line(end1, line4.End);

                                if (Math.Abs(1.5707963267858174 - line4AndLine1.AngleTo(line4)) < 0.017453292519943295)
                                {
                                    rod = createrodsinner(end1, line4.End, 0, new Vector3d(0.0, 0.0, -1.0), line4AndLine1.DirectionFor().Normalize());
                                }
                                else
                                {
                                    rod = createrodsinner(end1, line4.End, 0, new Vector3d(0.0, 0.0, -1.0), startPoint.Revert().Normalize());
                                    rod[0].LineType = RodMinimumKey;
                                }
                            }
                        }
                        else
                        {
                            // This mirrors the reverted case with start1 and start2 swapped, and
                            // it tests the Last candidate against Yatay.
                            IEnumerable<Vector3d> source = start2.DirectionTo(start1).Rotate(new Vector3d(0.0, 1.5707963267848843, 0.0));
                            if (source.Last() == Vector3d.Yatay)
                            {
                                source = start2.DirectionTo(start1).Rotate(new Vector3d(1.5707963267848843, 0.0, 0.0));
                                if (source.Last() == Vector3d.Yatay)
                                {
                                    throw new ZENTEZOException("tesput");
                                }
                            }
                            Line line5 = new Line(start2.Add(source.First().Subtract(start2)), end1.Add(source.First().Subtract(start1)));
                            Line line6 = new Line(start2.Add(source.Last().Subtract(start2)), end1.Add(source.Last().Subtract(start1)));
                            if (line2.AngleTo(line5) <= line2.AngleTo(line6))
                            {
                                Line Line5AndLine2 = new Line(end2, line5.End);

                                // The π/2 and 1° literals in this branch differ slightly from
                                // those in the others; both still give a one-degree window around
                                // a right angle.
                                if (Math.Abs(1.5707963267848843 - Line5AndLine2.AngleTo(line5)) < 0.01745329238474369)
                                {
                                    // Unlike the reverted branch anchored at end1, the direction
                                    // here is not normalized.
                                    rod = createrodsinner(end2, line5.End, 0, new Vector3d(0.0, 0.0, -1.0), Line5AndLine2.DirectionFor());
                                }
                                else
                                {
                                    // previousDirectionReverted is the same reversed direction as
                                    // the startPoint.Revert() used in the first reverted branch.
                                    rod = createrodsinner(end2, line5.End, 0, new Vector3d(0.0, 0.0, -1.0), previousDirectionReverted.Normalize());
                                    rod[0].LineType = RodMinimumKey;
                                }
                            }
                            else
                            {
                                Line Line6AndLine2 = new Line(end2, line6.End);

                                if (Math.Abs(1.5707963267848843 - Line6AndLine2.AngleTo(line6)) < 0.01745329238474369)
                                {
                                    rod = createrodsinner(end2, line6.End, 0, new Vector3d(0.0, 0.0, -1.0), Line6AndLine2.DirectionFor());
                                }
                                else
                                {
                                    rod = createrodsinner(end2, line6.End, 0, new Vector3d(0.0, 0.0, -1.0), previousDirectionReverted.Normalize());
                                    rod[0].LineType = RodMinimumKey;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (reverted)
                        {
                            // This is anchored at end2 like the non-reverted branch above, with
                            // the same candidate construction.
                            IEnumerable<Vector3d> source = start2.DirectionTo(start1).Rotate(new Vector3d(0.0, 1.5707963267848843, 0.0));
                            if (source.Last() == Vector3d.Yatay)
                            {
                                source = start2.DirectionTo(start1).Rotate(new Vector3d(1.5707963267848843, 0.0, 0.0));
                                if (source.Last() == Vector3d.Yatay)
                                {
                                    throw new ZENTEZOException("tesput");
                                }
                            }
                            Line line5 = new Line(start2.Add(source.First().Subtract(start2)), end1.Add(source.First().Subtract(start1)));
                            Line line6 = new Line(start2.Add(source.Last().Subtract(start2)), end1.Add(source.Last().Subtract(start1)));
                            if (line2.AngleTo(line5) <= line2.AngleTo(line6))
                            {
                                Line Line5AndLine2 = new Line(end2, line5.End);
                                if (Math.Abs(1.5707963267848843 - Line5AndLine2.AngleTo(line5)) < 0.017453292519943295)
                                {
                                    rod = createrodsinner(end2, line5.End, 0, new Vector3d(0.0, 0.0, -1.0), Line5AndLine2.DirectionFor());
                                }
                                else
                                {
                                    rod = createrodsinner(end2, line5.End, 0, new Vector3d(0.0, 0.0, -1.0), startPoint.Revert());
                                    rod[0].LineType = RodMinimumKey;
                                }
                            }
                            else
                            {
                                Line Line6AndLine2 = new Line(end2, line6.End);

                                if (Math.Abs(1.5707963267848843 - Line6AndLine2.AngleTo(line6)) < 0.017453292519943295)
                                {
                                    rod = createrodsinner(end2, line6.End, 0, new Vector3d(0.0, 0.0, -1.0), Line6AndLine2.DirectionFor());
                                }
                                else
                                {
                                    rod = createrodsinner(end2, line6.End, 0, new Vector3d(0.0, 0.0, -1.0), startPoint.Revert());
                                    rod[0].LineType = RodMinimumKey;
                                }
                            }
                        }
                        else
                        {
                            // This is anchored at end1 using the start1-to-start2 direction, as in
                            // the first reverted branch, but without normalizing the direction
                            // arguments.
                            IEnumerable<Vector3d> source = start1.DirectionTo(start2).Rotate(new Vector3d(0.0, 1.5707963267848843, 0.0));
                            if (source.First() == Vector3d.Yatay)
                            {
                                source = start1.DirectionTo(start2).Rotate(new Vector3d(1.5707963267848843, 0.0, 0.0));
                                if (source.First() == Vector3d.Yatay)
                                {
                                    throw new ZENTEZOException("tesput");
                                }
                            }
                            Line line3 = new Line(start1.Add(source.First().Subtract(start1)), end2.Add(source.First().Subtract(start2)));
                            Line line4 = new Line(start1.Add(source.Last().Subtract(start1)), end2.Add(source.Last().Subtract(start2)));
                            if (line1.AngleTo(line3) <= line1.AngleTo(line4))
                            {
                                Line Line3AndLine1 = new Line(end1, line3.End);

                                if (Math.Abs(1.5707963267848843 - Line3AndLine1.AngleTo(line3)) < 0.017453292519943295)
                                {
                                    rod = createrodsinner(end1, line3.End, 0, new Vector3d(0.0, 0.0, -1.0), Line3AndLine1.DirectionFor());
                                }
                                else
                                {
                                    rod = createrodsinner(end1, line3.End, 0, new Vector3d(0.0, 0.0, -1.0), previousDirectionReverted);
                                    rod[0].LineType = RodMinimumKey;
                                }
                            }
                            else
                            {
                                Line Line4AndLine1 = new Line(end1, line4.End);

                                if (Math.Abs(1.5707963267848843 - Line4AndLine1.AngleTo(line4)) < 0.017453292519943295)
                                {
                                    rod = createrodsinner(end1, line4.End, 0, new Vector3d(0.0, 0.0, -1.0), Line4AndLine1.DirectionFor());
                                }
                                else
                                {
                                    rod = createrodsinner(end1, line4.End, 0, new Vector3d(0.0, 0.0, -1.0), previousDirectionReverted);
                                    rod[0].LineType = RodMinimumKey;
                                }
                            }
                        }
                    }
                }
            }

            return rod;
        }
        /// <summary>
        /// Directions come from CalculateDirs for one frame, or from the frame-pair geometry for
        /// two.
        /// </summary>
        protected override void create_gergiler()
        {
            // With no frames nothing is rebuilt, and rods, Lines and the edge-line lists keep
            // their old contents.
            if (frames.Count <= 0) return;
            Vector3d bottomdir;
            Vector3d topdir;
            if (frames.Count == 1)
            {
                // This path throws for a single frame, because CalculateDir requires two frames.
                CalculateDirs(out topdir, out bottomdir);
                // rods is emptied only on this path; the two-frame path refills it inside
                // CreateRodFrameÇiftli when TopEdgeOfset is above 0.01.
                rods.Clear();
            }
            else
            {
                // Only bottomdir and topdir from this call feed the code below;
                // CreateRodFrameÇiftli computes its own directions again.
                calculatepointsandnormalfromtwoframe(frames[0], frames[1], out var startofset, out var startofset2, out var endofset, out var endofset2, out bottomdir, out topdir);
            }
            // Group indices are copied before rods are built, because the edge-line pass below
            // picks frames by LineGroupIndex.
            foreach (StructureLine taggedLine in base.TaggedLines)
            {
                for (int i = 0; i < taggedLine.FramesInLine.Length; i++)
                {
                    taggedLine.FramesInLine[i].LineGroupIndex = taggedLine.GroupLineIndex;
                }
            }
            Frame[] array = null;
            if (frames.Count == 1)
            {
                array = CreateRodFramesTekli();
            }
            else if (frames.Count == 2)
            {
                // Any other frame count leaves array null, so no rod lines are added.
                array = CreateRodFrameÇiftli();
            }
            if (array != null)
            {
                // This overwrites any LineType set while building, such as the RodMinimumKey marks
                // from CreateTopRod, for the returned pieces.
                foreach (Frame item in array)
                {
                    item.LineType = RodBase.RodBeamsKey;
                }
                foreach (Frame item2 in array)
                {
                    // Each rod piece gets a structure line tied to Nodes[4] and Nodes[5], and its
                    // tag is the group's times ten, so TagIndex 3 becomes 30.
                    StructureLine structureLine = new StructureLine(item2.StartNode.Position, item2.EndNode.Position, Nodes[4], Nodes[5]);
                    structureLine.TagIndex = base.TagIndex * 10;
                    Lines.Add(structureLine);
                }
            }
            // This list is cleared on every run past the frame check, so old edge lines are gone
            // even when the ExtraDimensions test returns early.
            rodsecondlines.Clear();
            // Without ExtraDimensions longer than 0.01, no edge lines are built.
            if (!(ExtraDimensions.Length() > 0.01))
            {
                return;
            }
            // Two or more rod pieces take the offset-copy path; otherwise the projection path
            // below runs.
            if (array != null && array.Length > 1)
            {
                rodfrontlines.Clear();
                // rodfrontlines keeps the first and last rod pieces; with exactly two pieces, that
                // is both of them.
                rodfrontlines.Add(array.First());
                rodfrontlines.Add(array.Last());
                foreach (StructureLine item3 in Lines)
                {
                    // A line passes when its TagIndex is null or equals this group's.
                    if (item3.TagIndex != null && item3.TagIndex != TagIndex)
                    {
                        continue;
                    }
                    // Only the first frame of each line gets the line's group index at this step.
                    item3.FramesInLine[0].LineGroupIndex = item3.GroupLineIndex;
                    Frame[] framesInLine = item3.FramesInLine;
                    foreach (Frame frame in framesInLine)
                    {
                        
                        // Only line group 0 frames get offset copies.
                        if (frame.LineGroupIndex == "0")
                        {
                            Vector3d start = frame.StartNode.Position;
                            Vector3d direction = topdir;
                            Frame[] array3 = ZENTEZOLib.StaticFunctions.ByPassNull(NearestFrame(start));
                            // The nearest frames are transformed in place with topdir as the
                            // direction, and the copy then takes this frame's translated end
                            // positions.
                            Transform t = new Transform(null, direction);
                            Frame[] array4 = array3;
                            foreach (Frame frame2 in array4)
                            {
                                frame2.Transform(t);
                            }
                            Vector3d start2 = frame.StartPoint.TranslatedPosition;
                            Vector3d end = frame.EndPoint.TranslatedPosition;
                            Frame frame3 = new Frame(start2, end);
                            // The copy gets the frame's index plus "2" when a nearest frame shares
                            // its group line, so "0" becomes "02"; otherwise it gets the group
                            // line index as text.
                            frame3.LineGroupIndex = (array3.Any(f => f.StructureLine.GroupLine == frame.StructureLine.GroupLine) ? (frame.LineGroupIndex + "2") : frame.StructureLine.GroupLineIndex.ToString());
                            // ColumnSection and Material come from the group's own properties, not
                            // from the rod frames.
                            frame3.FrameSection = ColumnSection;
                            frame3.Material = Material;
                            frame3.FrameType = FrameType.Default;
                            frame3.LineType = FriendShipLineKey;
                            rodsecondlines.Add(frame3);
                        }
                    }
                }
            }
            else
            {
                // The single-rod edge lines are built only for one frame; array can still be null
                // here if no rod was created.
                if (frames.Count != 1)
                {
                    return;
                }
                // Only index 0 and Length−1 get an edge line; with a single piece, that gives one
                // line.
                for (int num = 0; num < array.Length; num++)
                {
                    if (num != 0 && num != array.Length - 1)
                    {
                        continue;
                    }
                    Vector3d start3 = array[num].StartPoint.Position;
                    Vector3d start4 = array[num].EndPoint.Position;
                    Vector3d point = array[num].StartPoint.Position;
                    Vector3d point2 = array[num].EndPoint.Position;
                    // The same two rod endpoints are passed as both pairs, and the returned extra
                    // point decides which rod end counts as near.
                    Vector3d presentExtraFromSections = GetPresentExtraFromSections(start3, start4, point, point2);
                    // This is true when the extra point is closer to the rod start; start5 then
                    // becomes the near end and start6 the far end.
                    bool num2 = presentExtraFromSections.DistanceTo(start3) < presentExtraFromSections.DistanceTo(start4);
                    Vector3d start5;
                    Vector3d start6;
                    if (num2)
                    {
                        start5 = array[num].StartPoint.Position;
                        start6 = array[num].EndPoint.Position;
                    }
                    else
                    {
                        start5 = array[num].EndPoint.Position;
                        start6 = array[num].StartPoint.Position;
                    }
                    Vector3d user = presentExtraFromSections.DirectionTo(start5);
                    Vector3d vector3d = start6.Subtract(start5);
                    // The angle is measured about bottomdir in degrees and converted to radians
                    // for the cosine.
                    double toAngle = Matem.DirectionalAngle(user, vector3d, bottomdir);
                    double num3 = Math.Cos(toAngle.ToRadians());
                    double num4 = num3 * presentExtraFromSections.DistanceTo(start5);
                    // The same projected-distance-minus-Qh length as the simple group: 1.0 at 60°
                    // with Qh 0.2 gives 0.3.
                    num4 = Math.Abs(num4 - Qh);
                    // The edge line runs from the near end toward the far end for the computed
                    // length, so a length of 0.3 stops it 0.3 along the rod.
                    Vector3d end2 = start5.Add(vector3d.Normalize().Multiply(num4));
                    Frame frame4 = new Frame(start5, end2);
                    frame4.LineType = FriendShipLineKey;
                    frame4.FrameSection = ColumnSection;
                    frame4.Material = Material;
                    frame4.FrameType = FrameType.Default;
                    rodsecondlines.Add(frame4);
                }
                // When IsFront is set and nothing has been recorded yet, the first and last
                // entries of Rods become the front lines.
                if (IsFront && rodfrontlines.Count == 0)
                {
                    rodfrontlines.Add(Rods.First());
                    rodfrontlines.Add(Rods.Last());
                }
            }
        }
    }

}

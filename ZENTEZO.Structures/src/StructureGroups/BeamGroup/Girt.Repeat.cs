/*
 * Builds a girt group between columns and refreshes its members. The column constructor resets the
 * extend options and main-frame order through createparts. CreateGirt then reduces the columns to
 * four corner points and passes them through the point overload to the base frame-group builder.
 * UpdateStructureGroupsInner later walks the mesh frames, copies the group's material and section
 * onto plain frames, and collects sheeting children into fixed-size lists after correcting their
 * opening loads. It also gives frames named "1" a top section turned 180 degrees.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Alings;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.FiniteElements.Groups;
using System.Reflection;
using System.Diagnostics;

namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    public partial class Girt : PurlinGirtBase
    {
        public Girt()
        {
        }

        /// <summary>
        /// Puts the sample frame in MainFrames[1] and its moved copy in MainFrames[0], so the index
        /// order is the reverse of the MainFrame1/MainFrame2 names.
        /// </summary>
        internal override void CreateSampleElement()
        {
            var selector = SectionSelector.Create("IPN80");
            // A vertical member from a ghost point at Origin up to a ghost point at (0,0,3000),
            // using the IPN80 section.
            MainFrame1 = MainFrames[1] = Frame.CreateStandartMeberSteel(Point3d.CreateGhostPoint(Origin), Point3d.CreateGhostPoint(0,0,3000), selector);
            MainFrame2 = MainFrames[0] = MainFrame1.DeepCopy();
            // Without this shift of 6 along x, the copy would lie exactly on MainFrame1 and the
            // two sample frames would coincide.
            MainFrame2.Points.MoveAll(6, 0, 0);
            ((Line3D)MainFrame1.Interval.Line).SetCanBroken(0, 1);
        }
        /// <summary>
        /// createparts(false) runs first, and CreateGirt calls createparts(true) again through the
        /// point overload, so SortMain runs twice: once with false, then with true.
        /// </summary>
        public Girt(params Frame[] columns)
        {
            this.createparts(false);
            CreateGirt(columns);
        }

        /// <summary>
        /// When this is true and the group has more than two mesh frames, the frames named "1" get
        /// TopSectionSelector; a null selector is built on the next update.
        /// </summary>
        public bool IsContainTopSectionSelector { get; set; } = true;
        public SectionSelector TopSectionSelector { get; set; } = null;
        
        public void CreateGirt(params Frame[] columns)
        {
            Vector3d p1, p2, p3, p4;
            Vector3d[] points = new Vector3d[4];
            // With two columns, each column's first two points become the corners: p1 and p2 from
            // column 0, p3 and p4 from column 1. Any other count uses the polygon path.
            switch (columns.Length)
            {
                case 2:
                    p1 = new Vector3d(columns[0].Points[0]);
                    p2 = new Vector3d(columns[0].Points[1]);
                    p3 = new Vector3d(columns[1].Points[0]);
                    p4 = new Vector3d(columns[1].Points[1]);
                    points = new[] { p1, p2, p3, p4 };

                    break;
                default:
                    
                    // The lines are sorted and reversed by the point counts of their curves, and
                    // are read only by the check that decides the ray correction below.
                    var lines = columns.Select(c => c.Interval.Line).Cast<LineD>().OrderByCondition(items => items[0] is ICurveD d ? d.Points.Length : -1).Reverse().ToArray();
                    // Holds every start point followed by every end point, so three columns give
                    // six points before shrinking.
                    points = columns.Select(c => new Vector3d(c.PointA)).Concat(columns.Select(c => new Vector3d(c.PointB))).ToArray();
                    var tri_points = new TriPointD(points, new Vector3d(8))
                        .CreateShrinkPolygon(true, Val.Create(0, 5), true, globalstart: 450, globalend: 10);
                    // Replaces the raw column ends with the area points of the shrunken polygon;
                    // only the first four of them reach CreateGirt.
                    points = tri_points.AreaPoints;
                    // When any column line has fewer than two points, corners 2 and 3 may be moved
                    // onto rays that meet the columns.
                    if(!lines.All(x => x.Points.Length > 1))
                    {
                        // Takes the two area points that rank first by their distances to the
                        // column midpoints.
                        var plt = points.OrderByCondition(items => columns.Select(c => c.Interval.Midpoint.DistanceTo(items)).ToArray()).Take(2).ToArray();
                        // item1 runs from column 0's midpoint toward column 1's midpoint; item2
                        // runs along column 0 from PointB toward PointA.
                        var item1 = RayD.CreateRayFromPoint(plt[0], columns[1].Interval.MidPoint.Subtract(columns[0].Interval.MidPoint).Normalized());
                        var item2 = RayD.CreateRayFromPoint(plt[1], columns.First().Interval.PointA.Subtract(columns.First().Interval.PointB).Normalized());

                        var r1 = RayD.CreateFromIntervalD(columns[1].Interval);
                        r1.IntersectsWith(item1, out var p);
                        var it = columns[1].Interval.ClosestPointTo(p);
                        // The corner moves only when the ray meets column 1 within 200 of its
                        // interval. For example, a hit at (1000,0,0) with direction (1,0,0) sets
                        // points[2] to (1004,0,0).
                        if (it.DistanceTo(p) < 200)
                        {
                            item1.Origin = p;
                            points[2] = item1.Origin.Add(item1.Direction.Multiply(4));
                        }

                        var r2= RayD.CreateFromIntervalD(columns[0].Interval);
                        r2.IntersectsWith(item2, out var pt2);
                        var it2 = columns[0].Interval.ClosestPointTo(pt2);
                        // This applies the same 200 tolerance to column 0, setting points[3] four
                        // units along item2 past the hit.
                        if (it2.DistanceTo(pt2) < 200)
                        {
                            item2.Origin = pt2;
                            points[3] = item2.Origin.Add(item2.Direction.Multiply(4));
                        }
                    }
                    
                    break;
            }
            CreateGirt(points[0], points[1], points[2], points[3]);

            
        }

        public void CreateGirt(Vector3d p1,Vector3d p2,Vector3d p3,Vector3d p4)
        {
            // Resets the extend options and re-sorts the main frames before the base class builds
            // frames from the four corners.
            this.createparts(true);
            CreateFrameGroupBase(p1,p2,p3,p4);
        }

        protected override void CreateFrameGroupBase(Vector3d p1,Vector3d p2,Vector3d p3,Vector3d p4)
        {
            base.CreateFrameGroupBase(p1,p2,p3,p4);
        }
        private void createparts(bool iscreate)
        {
            // Each call replaces both extend options with fresh objects, so earlier extend
            // settings are lost.
            this.StartExtendOption = new BeamGroupExtendOption();
            this.EndExtendOption = new BeamGroupExtendOption();
            SortMain(iscreate);
        }

        public bool IsCreateSheeting { get; set; } = true;
        protected override void UpdateStructureGroupsInner()
        {
            // middle is 1 with general alignment and 4000 otherwise. It scales the number of group
            // lists and gives the aligner width argument (4000/2)-1 = 1999.
            var middle = UseGeneralAlignment ? 1 : 4000;

            var alingbase = this.MainFrames.First().GetAlingerforCreateManupilation();
            // Without an aligner on the first main frame, the update stops before touching any
            // frame; it breaks into an attached debugger first.
            if (alingbase is null)
            {
                if (Debugger.IsAttached) Debugger.Break();
                return;
            }
            var alingerwidth = UseGeneralAlignment ? null : alingbase.GetAxisSideWidth((middle / 2) - 1);
            var panellinewidth = Calculator.CreateLineFromVector(TopLineAlinedSectionDir(alingerwidth)
                .Multiply(200000));


            var frames = this.CreateMeshFrames();
            var tag = SheetingKey;
            // count is one more than the number of SurekliAralıkCount entries, so three entries
            // give 4. Without them, count comes from the first frame after sorting and reversing
            // by opening child names.
            int count = this.SurekliAralıkCount is not null ? this.SurekliAralıkCount.Length + 1 : frames.OrderByCondition(c => c.GetChildrenNamesForOpenings()).Reverse().First().GetChildrenNamesForOpenings().Length;
            int count2 = 0;
            bool isfirst = true;


            // Creates count*middle empty lists. Index count2/count puts each run of count
            // consecutive children in one list; with count 4, children 0–3 go to list 0 and 4–7 to
            // list 1.
            var groups = new List<Frame>[(count * middle)].SelectInit(item => new List<Frame>());
            foreach (var item in frames)
            {
                if (item is Frame f)
                {
                    item.Material = this.Material;
                    item.SectionSelector = this.SectionSelector;
                    // Only the first Frame gets IsVisibleFirtFrame and every later Frame gets
                    // IsVisibleLastFrame, because isfirst changes only in this branch.
                    if (isfirst)
                    {
                        item.IsVisible = this.IsVisibleFirtFrame;
                        isfirst = false;
                    }
                    else
                    {
                        item.IsVisible = this.IsVisibleLastFrame;
                    }
                    if (f.IsContainOpening(tag))
                    {
                        foreach (var child in f.GetChildrenWithName(tag).ToArray())
                        {
                            // Moves a child whose layer belongs to another document into the
                            // frame's layer.
                            if (f.Layer.Document != child.Layer.Document) f.Layer.Add(child);
                        }
                    }
                }
                else if (array?.Length > 0)
                {
                    // count2 runs across all items, so array and arraypoints entries are used in
                    // child order, one per sheeting child.
                    foreach (var o in item.GetChildrenWithName(tag).ToArray())
                    {
                        o.AddToLayerWithStructureElement(array[count2]);
                        SpannedLoadPoints.TryAssignLoadValueFromLists(array[count2], arraypoints[count2]);
                        foreach (var subitem in o.GetOpenings())
                        {
                            // Calls the static AutoCorrectForOpeningLoad through reflection,
                            // closed over Float, with the opening as its only argument; the
                            // corrected load then takes the group material.
                            typeof(AutoCorrectOpeningFromLoads).GetMethod(nameof(AutoCorrectOpeningFromLoads.AutoCorrectForOpeningLoad))
                                .MakeGenericMethod(typeof(Float)).Invoke(null, new object[] { subitem});
                            subitem.CorrectedLoad.TryAssignLoadValueFromLists(this.Material);
                        }



                        groups[count2 / count].Add(o);
                        count2++;
                    }
                }
                else
                {
                    // Follows the same correction and grouping as the branch above, but without
                    // layer or load assignment from array.
                    foreach (var o in item.GetChildrenWithName(tag).ToArray())
                    {
                        foreach (var subitem in o.GetOpenings())
                        {
                            typeof(AutoCorrectOpeningFromLoads).GetMethod(nameof(AutoCorrectOpeningFromLoads.AutoCorrectForOpeningLoad))
                                .MakeGenericMethod(typeof(Float)).Invoke(null, new object[] { subitem });
                            subitem.CorrectedLoad.TryAssignLoadValueFromLists(this.Material);
                        }
                        groups[count2 / count].Add(o);
                        count2++;
                    }
                }
            }


            // A group of two or fewer mesh frames keeps its normal section on every frame.
            if (IsContainTopSectionSelector && frames.Length > 2)
            {
                if(TopSectionSelector is null)
                {
                    // Builds the top selector once from a copy of the group section turned 180
                    // degrees; later updates reuse it because it is kept in the property.
                    TopSectionSelector = SectionSelector.DeepCopy();
                    TopSectionSelector.RotateAsNormalGlobal(180);
                }
                

                foreach (var item in frames.Where(c => c is Frame && c.Name == "1").Cast<Frame>())
                {
                    item.SectionSelector = TopSectionSelector;
                    foreach (var child in item.Children?.Where(c => c is Shape).Cast<Shape>().ToArray() ?? new Shape[] { })
                    {
                        // Replaces, around the same centre and with CopyScope.Key, shapes that
                        // have openings whose first opening value is not yet among the frame's
                        // structure elements.
                        if (child.Openings != null && (item.StructureElements is null || !item.StructureElements.Contains(child.Openings.First().Value)))
                            item.ReplaceFrameMemberForSameCenter(child, CopyScope.Key);
                    }
                    foreach (var child in item.Children?.Where(c => c is Surface).ToArray() ?? new Surface[] { })
                    {
                        // Adds missing surface children to the frame's structure elements; frames
                        // without that list are left as they are.
                        if (item.StructureElements is not null && !item.StructureElements.Contains(child)) item.StructureElements.Add(child);
                    }
                }
            }
        }


        public bool IsChangeDirection { get; set; } = true;
        public override Vector3d GetPlaneDirection()
        {
            // Uses the negated Y axis of the local system of mainframe(true).
            return mainframe(true).LocalCoordinateSystem.YAxis.Negated();
        }

        protected void CreateElements()
        {
            
            
           
        }

        public override Frame[] GetGroupFrames()
        {
            var x = (Frames.Where(c => c is not MeshFrame)).Cast<Frame>().ToArray();
            // Keeps the frame order when MainFrame1 lies further along MainFrame2's Z axis than
            // MainFrame2 along MainFrame1's; otherwise it returns the frames reversed.
            return this.MainFrame1.Interval.Abscissa(this.MainFrame2.LocalCoordinateSystem.ZAxis) > 
                this.MainFrame2.Interval.Abscissa(this.MainFrame1.LocalCoordinateSystem.ZAxis) ? x : x.Reverse().ToArray();
        }
        private void Aling()
        {
            // Works on a copy of the first main frame's aligner with its two planes swapped, so
            // the frame's own aligner keeps its plane order.
            var alinger = this.MainFrame1.GetAlingerforCreateManupilation().DeepCopy() as PPAlinger;
            (alinger.Alinger1Plane, alinger.Alinger2Plane) = (alinger.Alinger2Plane, alinger.Alinger1Plane);

            alinger.Alinger1Plane.RemoveCoplanarIntersect();
            alinger.Alinger2Plane.RemoveCoplanarIntersect();


            var line1PlaneIntersect = this.MainFrame1.Interval.ClosestPointTo(alinger.Alinger1Plane.Intersect(alinger.Alinger2Plane));
            var line2PlaneIntersect = this.MainFrame2.Interval.ClosestPointTo(alinger.Alinger1Plane.Intersect(alinger.Alinger2Plane));
            if (line1PlaneIntersect.Approx(MainFrame1.PointA))
            {
                line1PlaneIntersect = MainFrame1.PointB;
            }
            if (line2PlaneIntersect.Approx(MainFrame2.PointA))
            {
                line2PlaneIntersect = MainFrame2.PointB;
            }
            var cprop = Calculator.GetCurrentProject().GetPropertyValues();
            var plane1Lines = alinger.GetAxisLines(RayD.CreateRayFromPoint(line1PlaneIntersect, this.MainFrame1.Interval.Direction));


            createframeaxisconstraint(plane1Lines, cprop.ZPurlinSection.SelectedSection, line1PlaneIntersect);

            // Constraints are made in order: at MainFrame1's point, at one point on MainFrame2 for
            // each array entry, and last at MainFrame2's own point.
            var pt = array;
            if (pt != null)
            {
                int i = 1;
                foreach (var item in pt)
                {
                    var plane = alinger.CreatePlane(item);
                    var planeIntersect = this.MainFrame2.Intervals.SelectFirst(intervals => intervals.ClosestPointTo(alinger
                        .Alinger1Plane.Intersect(plane).RemoveCoplanarIntersect()));
                    if (planeIntersect.Approx(MainFrame2.PointA))
                    {
                        planeIntersect = MainFrame2.PointB;
                    }
                    var alinger2Lines = alinger.GetAxisLines(RayD.CreateRayFromPoint(planeIntersect, MainFrame2.Interval.Direction));
                    createframeaxisconstraint(alinger2Lines, cprop.ZPurlinSection.SelectedSection, planeIntersect);


                }

            }

            var plane2Lines = alinger.GetAxisLines(RayD.CreateRayFromPoint(line2PlaneIntersect, this.MainFrame2.Interval.Direction));
            createframeaxisconstraint(plane2Lines, cprop.ZPurlinSection.SelectedSection, line2PlaneIntersect);





        }

        /// <summary>
        /// Every frame gets default properties and the selector. Only frames whose line contains
        /// the first point get a point load, and with exactly two points a bracing constraint from
        /// the project roof and wall bracing sections.
        /// </summary>
        private void createframeaxisconstraint(FrameAlinger alinger,SectionSelector selector, params Vector3d[] points)
        {
            foreach (var item in Frames.Cast<Frame>())
            {
                item.AddPropertiesDefault();

                item.AddSectionSelector(selector);

                if (!item.Interval.Line.IsPointExist(points[0])) continue;

                item.AddAssignmentLoadCarrier(new SpanFramePointLoad(item, points));

                if (points.Length == 2)
                {
                    var cprop = Calculator.GetCurrentProject().GetPropertyValues();
                    item.AssignConstraint(
                        customroof: cprop.RoofWindBracing.SelectedSection,
                        customwall: cprop.WallWindBracing.SelectedSection
                        );
                }


            }

        }


        public override StructureGroup CreateCopy(CopyData data)
        {
            return null;
        }
        public override void Move(CopyData data)
        {
            
        }
    }
}

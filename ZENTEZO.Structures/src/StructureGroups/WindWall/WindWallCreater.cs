/*
 * Builds the structural elements of a wind wall between two columns from a start corner, an end
 * corner and an optional middle point, and returns them as one array. CreateElements calls SetWall
 * before any create step, because those steps read shared state such as wallstart, wallend and
 * middpoint, along with WallHeight. The geometry treats start and end as opposite corners, with
 * (end.X, start.Y) and (start.X, end.Y) as the other two. FindTop lifts a ground point to the
 * roof.
 */
using CoreApi.AutoSaving;
using CoreApi.Attributes;
using SectionDesigner;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.WindWall;
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements;
using Plate = ZENTEZO.Structures.StructureElements.Sheetings.SteelPlate;
using StructureNode = ZENTEZO.Structures.NodeSt;

namespace ZENTEZO.Structures.StructureGroups.WindWall
{
    public partial class WindWallCreater : AutoSavable
    {
        [ManipulatableProperty]
        public SteelColumn MidColumnProperties { get => (SteelColumn)Get(); set => Set(value); }
        [ManipulatableProperty]
        public SteelBeam TopBeamProperties { get => (SteelBeam)Get(); set => Set(value); }
        [ManipulatableProperty]
        public GeometricSection ColumnSection { get => (GeometricSection)Get(); set => Set(value); }
        /// <summary>
        /// Cross-section given to both wind truss bars.
        /// </summary>
        [ManipulatableProperty]
        public GeometricSection BeamSection { get => (GeometricSection)Get(); set => Set(value); }
        /// <summary>
        /// Runs once before the type is first used, so ColumnKey holds "columns" for every
        /// instance.
        /// </summary>
        static WindWallCreater()
        {
            ColumnKey = "columns";
        }

        public WindWallCreater()
        {

        }

        /// <summary>
        /// The result keeps the order of the calls below: foundation, truss bars, girts and rods,
        /// one sheeting plate, columns, wall, braces, top girt beams, then doors.
        /// </summary>
        public StructureBaseElement[] CreateElements(SteelColumn column1, SteelColumn column2, Vector3d start, Vector3d end, Vector3d? middpoints, Vector3d sheetingdir)
        {
            List<StructureBaseElement> list = new List<StructureBaseElement>();
            SetWall(column1, column2, start, end, middpoints);

            list.AddRange(CreateFoundation());

            list.AddRange(CreateWindTruss(start, end ,sheetingdir));

            list.AddRange(CreateGirts(sheetingdir));

            list.Add(CreateSheeting(start, end, middpoints, sheetingdir));

            list.AddRange(CreateColumns());

            list.AddRange(CreateWall());

            list.AddRange(CreateBrace());

            list.AddRange(CreateTopGirtBeams(start, end, middpoints, sheetingdir));


            list.AddRange(CreateDoor());

            ControlValues();

            return list.ToArray();
        }

        private void ControlValues()
        {
           
        }

        /// <summary>
        /// With a middle point, AddPoints appends that point's vertical line to both lists before
        /// endpoints is appended after startpoints.
        /// </summary>
        private StructureBaseElement[] CreateTopBeams(Vector3d start, Vector3d end, Vector3d? middpoints)
        {
            List<Vector3d> startpoints = new List<Vector3d>();
            List<Vector3d> endpoints = new List<Vector3d>();

            startpoints.Add(start);
            startpoints.Add(new Vector3d(end.X, start.Y, start.Z));
            endpoints.Add(new Vector3d(start.X, end.Y, end.Z));
            endpoints.Add(end);

            if (middpoints != null)
            {
                AddPoints(startpoints, middpoints.Value);
                AddPoints(endpoints, middpoints.Value);
            }

            // TopBeamProperties itself is changed and returned, so each call rewrites and hands
            // back the same instance.
            TopBeamProperties.Tag = "BEAM";

            startpoints.AddRange(endpoints);
            TopBeamProperties.EdgesList = startpoints;
            // ToArray only makes the lazy Select run its assignment over every point, and the
            // array is discarded.
            TopBeamProperties.EdgesList.Select(c => c.IsReferenced = false).ToArray();
           
            return new StructureBaseElement[] { TopBeamProperties };
        }

        private StructureBaseElement[] CreateTopGirtBeams(Vector3d start, Vector3d end, Vector3d? middpoints, Vector3d dir)
        {
            List<Plate> beam = new List<Plate>();
            List<Vector3d> startpoints = new List<Vector3d>();
            List<Vector3d> endpoints = new List<Vector3d>();

            startpoints.Add(start);
            startpoints.Add(new Vector3d(end.X, start.Y, start.Z));
            endpoints.Add(new Vector3d(start.X, end.Y, end.Z));
            endpoints.Add(end);

            if (middpoints != null)
            {
                AddPoints(startpoints, middpoints.Value);
                AddPoints(endpoints, middpoints.Value);
            }

            return beam.ToArray();
        }

        private StructureBaseElement[] CreateDoor()
        {
            List<StructureBaseElement> list = new List<StructureBaseElement>();

            return list.ToArray();
        }

        private void SetChordOfsetForDoor(WindWallDoorInfo info, int index)
        {
        }

        /// <summary>
        /// The first bar lies at start.X and runs from start to end.Y. The second lies at end.X and
        /// runs from end back to start.Y.
        /// </summary>
        private StructureBaseElement[] CreateWindTruss(Vector3d start, Vector3d end, Vector3d dir)
        {
            List<StructureBaseElement> list = new List<StructureBaseElement>();

            Bar b = new Bar
            {
                Tag = "BEAM",

                CrossSection = BeamSection,
             
            };

            b.Nodes.Add(new StructureNode(start));
            b.Nodes.Add(new StructureNode(new Vector3d(start.X, end.Y, end.Z)));

           
            list.Add(b);

            b = new Bar
            {
                Tag = "BEAM",

                CrossSection = BeamSection,

            };

            b.Nodes.Add(new StructureNode(end));
            b.Nodes.Add(new StructureNode(new Vector3d(end.X, start.Y, start.Z)));

            list.Add(b);
            return list.ToArray();
        }



        private StructureBaseElement[] CreateGirts(Vector3d dir)
        {
            List<StructureBaseElement> list = new List<StructureBaseElement>();
            // A girt group (with its rods) in each bay between the wall's uprights, above the wall.
            foreach (var bay in GirtBays())
            {
                var girt = new BeamGroup.Girt { FisrtFrameOfset = WallHeight };
                // A new girt is made for each bay, from the bay's point pair, so when GirtBays
                // yields nothing only the rods are returned.
                girt.CreateGirt(bay.Item1, bay.Item2);
                list.Add(girt);
            }

            list.AddRange(CreateRods(dir));
            

            return list.ToArray();
        }



        /// <summary>
        /// The plate's EdgesList holds two outlines in a row: the wall face from the ground to the
        /// roof, then a face from WallHeight up. With start (0,0,0), end (10,6,z) and height 3, the
        /// first outline is (0,0,0), (10,0,0), (10,0,3), roof over (0,0,0), (0,6,0), (0,6,3), then
        /// roof over (0,6,0).
        /// </summary>
        private StructureBaseElement CreateSheeting(Vector3d start, Vector3d end, Vector3d? middpoints, Vector3d dir)
        {
            var p = new Plate
            {
                Thichness = 0.008f,
                Import = true,
                Tag = "PLT"
            };
            var height = WallHeight;


            List<Vector3d> wallpoints = new List<Vector3d>();
            wallpoints.Add(start);
            wallpoints.Add(new Vector3d(end.X, start.Y, 0));
            wallpoints.Add(new Vector3d(end.X, start.Y, height));
            wallpoints.Add(FindTop(start, out Frame farme));
            // The middle roof point keeps the roof point's X and Z but takes the middle point's Y.
            if (middpoints != null)
            {
                wallpoints.Add(new Vector3d(middpoints.Value.X, middpoints.Value.Y, 0));
                Vector3d p1 = FindTop(middpoints.Value, out Frame topframe);
                wallpoints.Add(new Vector3d(p1.X, middpoints.Value.Y, p1.Z));
            }

            wallpoints.Add(new Vector3d(start.X, end.Y, 0));
            wallpoints.Add(new Vector3d(start.X, end.Y, height));
            wallpoints.Add(FindTop(new Vector3d(start.X, end.Y, 0), out Frame frame));


            p.EdgesList = wallpoints;


            // In this outline, the roof point over (start.X, end.Y) sits between (end.X, end.Y,
            // height) and (start.X, end.Y, height).
            List<Vector3d> topwallpoints = new List<Vector3d>();
            topwallpoints.Add(new Vector3d(start.X, start.Y, height));
            topwallpoints.Add(new Vector3d(end.X, start.Y, height));
            topwallpoints.Add(FindTop(start, out Frame f1));

            if (middpoints != null)
            {
                topwallpoints.Add(new Vector3d(middpoints.Value.X, middpoints.Value.Y, height));
                Vector3d p1 = FindTop(middpoints.Value, out Frame topframe);
                topwallpoints.Add(new Vector3d(p1.X, middpoints.Value.Y, p1.Z));
            }
            topwallpoints.Add(new Vector3d(end.X, end.Y, height));
            topwallpoints.Add(FindTop(new Vector3d(start.X, end.Y, height), out Frame f2));
            topwallpoints.Add(new Vector3d(start.X, end.Y, height));

            p.EdgesList.AddRange(topwallpoints);

            p.EdgesList.Select(c => c.IsReferenced = false).ToArray();

            return p;
        }



        /// <summary>
        /// Appends a vertical line at point: its roof point (unless that equals the list's last
        /// entry), its ground point, its WallHeight point, then the roof point again. With last
        /// entry (10,0,0), point (5,0,0), roof point (5,0,8) and WallHeight 3, it appends (5,0,8),
        /// (5,0,0), (5,0,3) and (5,0,8).
        /// </summary>
        private void AddPoints(List<Vector3d> list, Vector3d point)
        {
            var p = FindTop(point, out Frame topframe);
            // IndexOf finds the first entry equal to the last one, so p1 has the last entry's
            // value. An empty list makes Last throw.
            var index = list.IndexOf(list.Last());

            var p1 = list[index];
            if (!p1.IsEquals(p))
                list.Add(p);

            list.Add(new Vector3d(point.X, point.Y, 0));
            list.Add(new Vector3d(point.X, point.Y, WallHeight));
            list.Add(p);


        }

        /// <summary>
        /// Read by CreateWall, both sheeting outlines, AddPoints and each girt's first offset.
        /// </summary>
        [ManipulatableProperty]
        public float WallHeight { get => GetAsFloat(); set => SetValueFloat(value); }

        private StructureBaseElement[] CreateWall()
        {
            List<StructureBaseElement> list = new List<StructureBaseElement>();

            // A zero or negative height gives no wall. Both height arguments get h, so the wall
            // top is level.
            var h = WallHeight;
            // The wall from the ground up to WallHeight along the base line under the two sides.
            if (h > 0)
                list.Add(new StructureElements.Walls.Wall2PH(new Vector3d(wallstart.X, wallstart.Y, 0), new Vector3d(wallend.X, wallend.Y, 0), h, h));

            return list.ToArray();
        }

        private StructureBaseElement[] CreateBrace()
        {
            List<StructureBaseElement> list = new List<StructureBaseElement>();

            return list.ToArray();
        }

        private StructureBaseElement[] CreateColumns()
        {
            List<StructureBaseElement> list = new List<StructureBaseElement>();
            // The wind column on the middle point's line, from the ground up to the roof frame.
            if (middpoint != null)
                list.Add(WindColumn());

            return list.ToArray();
        }

        private StructureBaseElement[] CreateFoundation()
        {
            List<StructureBaseElement> list = new List<StructureBaseElement>();

            return list.ToArray();
        }

        /// <summary>
        /// Returns the point RoofPointOver gives for bottom, with topbeam set by that call.
        /// </summary>
        private Vector3d FindTop(Vector3d bottom, out Frame topbeam)
        {
            topbeam = null;
            return RoofPointOver(bottom, out topbeam);
        }

        private Vector3d FindTopGirtFrame(Vector3d bottom, out Frame topbeam)
        {
            topbeam = null;
            return default(Vector3d);
        }

        public StructureBaseElement[] CreateRods(Vector3d normal)
        {
            List<StructureBaseElement> list = new List<StructureBaseElement>();

            return list.ToArray();
        }

     }
}

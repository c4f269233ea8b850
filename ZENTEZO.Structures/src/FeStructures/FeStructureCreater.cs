using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Loads.SurfaceLoad;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases.Modals;
using ZENTEZO.FiniteElements.Loads.NodeLoads;
using ZENTEZO.Structures.StructureElements.ShearWalls;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.ElementConnectors;
using ZENTEZO.Structures.DesingCodes.CodeInfos;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.Floors;
using ZENTEZO.FiniteElements.Springs;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Sheetings;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ShellLoads = ZENTEZO.FiniteElements.Loads.ShellLoads;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.FeStructures
{
    /// <summary>
    /// Builds a finite element structure from the building model given to the constructor.
    /// </summary>
    public class FeStructureCreater
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FeStructureCreater(Structure structure)
        {
            Structure = structure;
        }
        /// <summary>
        /// Building model the finite element structure is created from.
        /// </summary>
        public Structure Structure { get; set; }

        /// <summary>
        /// Places closer than this are one node.
        /// </summary>
        const double tolerance = 1e-6;

        /// <summary>
        /// Longest side (m) of the shell elements a wall is meshed into.
        /// </summary>
        const double meshlength = 0.5;

        /// <summary>
        /// Metres in one unit of the model's lengths (Structure.LengthScale): the finite element
        /// model is in N and m, its nodes at the model's places times this, and the members'
        /// sections, the walls' thicknesses and the footings' sizes scaled with it.
        /// </summary>
        double scale = 1;

        readonly Dictionary<(long, long, long), NodeFE> nodes = new Dictionary<(long, long, long), NodeFE>();

        /// <summary>
        /// The releases the connections put on their members' own ends, by member.
        /// </summary>
        ILookup<Frame, FemModels.RelaseInfo> connectionreleases;

        /// <summary>
        /// The soil's subgrade modulus (N/m³) of the code group's foundation settings.
        /// </summary>
        double subgrade;

        /// <summary>
        /// connectsurface defaults to true; the first flag controls removal of external cases and
        /// automatic loads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FeStructure CreateFeStructure(bool isdeleteextarnalcaseandautoload, bool connectsurface = true)
        {
            // The model's load cases, the supports worked out where the members ask for them, a
            // node at each member end (with the end's supports), the walls meshed into shells, the
            // members split at the nodes lying on them into frame elements that carry their loads,
            // and the mass source.
            scale = Structure.LengthScale;
            var loadmanager = Structure.LoadManager;
            if (isdeleteextarnalcaseandautoload)
                loadmanager.ClearExtarnalCaseAndAutoLoads();
            var yapı = new FeStructure(Structure.CreateFeAnalysisOption(), true)
            {
                LoadManager = loadmanager,
                MassSource = new MassSource(1, 1, 1, true, true, true),
            };
            var elements = Structure.Elements.ToArray();
            AutoRestraint.Calculate(elements, Structure.Details);
            var constraints = Structure.Details.Select(d => d.GetFemModelInfo()).Where(i => i != null).SelectMany(i => i.ForceConnectInfos).ToArray();
            ElementConnectorManager.ConnectAllStructure(Structure, constraints, connectsurface);
            foreach (var formwork in Structure.StructureGroups.OfType<StructureGroups.FormWorks.FloorScaffold>())
                formwork.LinkProps();
            connectionreleases = Structure.Details.Where(d => d.ReleaseInfoForExternal != null)
                .SelectMany(d => d.ReleaseInfoForExternal.Values.SelectMany(r => r)).ToLookup(r => r.Frame);
            sortelements(elements);
            foreach (var strip in elements.OfType<FoundationContinuous>().Where(f => f.Section == null && f.B > 0 && f.D > 0))
                strip.Section = strip.CreateGeometricSection();
            foreach (var tiebeam in elements.OfType<TieBeam>().Where(t => t.Section == null && t.B > 0 && t.H > 0))
                tiebeam.Section = tiebeam.CreateRectangularSection();
            var frames = elements.OfType<Frame>().Where(f => f.SectionProfileModel != null && f.Material != null && f.Length > tolerance).ToArray();
            foreach (var frame in frames)
            {
                Restrain(GetNode(frame.Start, frame), frame.Start_Restrain);
                Restrain(GetNode(frame.End, frame), frame.End_Restrain);
            }
            // A stair is held at its foot and its head (its landings' outer ends where it has
            // them) by its bottom and top restraints.
            foreach (var stair in Structure.StructureGroups.OfType<StructureGroups.Stairs.Stair>())
            {
                foreach (var foot in stair.Sahanlık1.Count > 0 ? stair.Sahanlık1 : stair.Beams)
                    Restrain(GetNode(foot.Start, foot), stair.BottomRestraint);
                foreach (var head in stair.Sahanlık2.Count > 0 ? stair.Sahanlık2 : stair.Beams)
                    Restrain(GetNode(head.End, head), stair.TopRestraint);
            }
            var soil = Structure.DesignCodeGroup?.FoundationInfo ?? new TsFoundationInfo();
            subgrade = soil.YatakKatsayısıKnm * 1000;
            foreach (var footing in elements.OfType<FoundationSingle>().Where(f => f.Node != null && f.Bx > 0 && f.By > 0))
                AddFootingSprings(footing, subgrade);
            foreach (var strip in frames.OfType<FoundationContinuous>())
                AddStripFootingNodes(strip);
            // The members' links, and the nodes where they join members' spans (or where members
            // cross and share a node).
            var links = frames.SelectMany(f => f.Joints.Concat(f.MidNodes)).Where(n => n != null).SelectMany(n => n.Links).Distinct().ToArray();
            foreach (var node in links.SelectMany(l => l.Nodes).Concat(frames.SelectMany(f => f.MidNodes)))
                GetNode(node.NodeLocation, null);
            foreach (var wall in elements.OfType<ShearWall>().Where(w => w is FeSurfaceElement && w.Material != null && w.Wires.Count > 0 && w.Wires[0].GetPoints().Length >= 3))
                AddSurface(yapı, wall, (FeSurfaceElement)wall, wall.Material, wall.Wires[0].GetPoints(), wall.Wires.Skip(1));
            foreach (var floor in elements.OfType<FloorConcrete>().Where(f => f.Material != null && f.Bound != null && f.Bound.GetPoints().Length >= 3))
            {
                // The floor's load shape puts its loads on its shells.
                var shape = floor.CreateLoadShape();
                shape.usershell = new ShellUserGroup(floor, AddSurface(yapı, floor, floor, floor.Material, floor.Bound.GetPoints(), floor.Holes), floor.Material.Fematerial);
                AddShape(yapı, floor, shape);
            }
            foreach (var slab in elements.OfType<MatSlab>().Where(m => m.Material != null && m.Bound != null && m.Bound.GetPoints().Length >= 3))
                AddMatSlab(yapı, slab, soil.YatakKatsayısıKnm * 1000);
            // The masonry walls hand their weight anew to the members they stand on.
            foreach (var frame in frames)
                frame.Loads.ClearAll();
            foreach (var wall in elements.OfType<StructureElements.Walls.Wall2PH>())
                wall.CreateFiniteElement();
            foreach (var frame in frames)
                AddFrame(yapı, frame);
            // Roof and wall sheeting, steel plates and planks and composite floors are no shells:
            // each one's load shape carries its loads to the members under it.
            foreach (var sheet in elements.Where(e => e is Sheeting s ? s.Vertices.Length >= 3 : e is SteelPlate p ? p.SteelPlateWireBounds != null : e is celikiskelekalası || e is FloorKompozit k && k.Bound != null && k.Section != null))
                AddShape(yapı, sheet, sheet.CreateLoadShape());
            foreach (var link in links)
            {
                link.LinkFe = new LinkFE { Node1 = FindNode(link.Node1.NodeLocation), Node2 = FindNode(link.Node2.NodeLocation), Release = link.Release };
                yapı.AddFiniteElements(link.LinkFe);
            }
            yapı.AddNode(nodes.Values.ToArray());
            foreach (var node in elements.OfType<Frame>().SelectMany(f => f.Joints).Where(n => n != null).Distinct())
            {
                var fenode = FindNode(node.NodeLocation);
                if (fenode == null) continue;
                fenode.PhsicalNodeId = node.NodeFeId;
                node.SetNodeFe(fenode);
                // The joint's loads in the model's kN (kN·m) as N (N·m).
                foreach (var load in Structure.GetLoadsOfObject(node).OfType<NodeLoad>())
                    fenode.AddLoad((NodeLoad)load.CreateCopy(1000));
            }
            return yapı;
        }

        (long, long, long) Key(Vector3d p)
        {
            return ((long)Math.Round(p.X / tolerance), (long)Math.Round(p.Y / tolerance), (long)Math.Round(p.Z / tolerance));
        }

        NodeFE FindNode(Vector3d position)
        {
            return nodes.TryGetValue(Key(position), out var node) ? node : null;
        }

        NodeFE GetNode(Vector3d position, IPhysicalElement owner)
        {
            var node = FindNode(position);
            if (node == null)
                nodes[Key(position)] = node = new NodeFE(position * scale, owner);
            return node;
        }

        /// <summary>
        /// The node's place in the model's units.
        /// </summary>
        Vector3d At(NodeFE node) => node.Position * (1 / scale);

        /// <summary>
        /// Adds the end's supports to the node's (a direction held by either is held).
        /// </summary>
        static void Restrain(NodeFE node, NodeRestraint restraint)
        {
            if (restraint == null || restraint.IsFree) return;
            var held = restraint.ToBoolArray();
            if (node.Restraint != null)
                held = held.Zip(node.Restraint.ToBoolArray(), (a, b) => a || b).ToArray();
            node.Restraint = new NodeRestraint(held);
        }

        /// <summary>
        /// A single footing rests on the soil as a rigid block on springs, k the subgrade modulus
        /// (N/m³) over its plan Bx by By: the member end standing on its axis, between its base
        /// and its top, takes k A vertically and k I about X and Y, and is held from sliding and
        /// twisting. Turned by θ, its Ix, Iy about its own axes give Ix cos²θ + Iy sin²θ about X
        /// and Ix sin²θ + Iy cos²θ about Y; a node spring acts along the global axes alone, so
        /// the cross term (Ix - Iy) sinθ cosθ is not handed on.
        /// </summary>
        void AddFootingSprings(FoundationSingle footing, double k)
        {
            var node = nodes.Values.FirstOrDefault(n => Math.Abs(At(n).X - footing.X) < tolerance && Math.Abs(At(n).Y - footing.Y) < tolerance
                && At(n).Z > footing.Z - tolerance && At(n).Z < footing.Z + footing.H + tolerance);
            if (node == null) return;
            double bx = footing.Bx * scale, by = footing.By * scale;
            double ix = k * bx * by * by * by / 12, iy = k * by * bx * bx * bx / 12;
            double cos = Math.Cos(footing.RotateAngle), sin = Math.Sin(footing.RotateAngle);
            var spring = new NodeSpring();
            spring.Direction.Dz = k * bx * by;
            spring.Direction.Rx = ix * cos * cos + iy * sin * sin;
            spring.Direction.Ry = ix * sin * sin + iy * cos * cos;
            node.AddSprings(spring);
            Restrain(node, new NodeRestraint(true, true, false, false, false, true));
        }

        /// <summary>
        /// A strip footing is a beam on the soil: nodes along it no farther apart than
        /// meshlength, held from sliding and from turning about the vertical, with the soil's
        /// resistance to its twisting, k B³/12 per length, on them (along the footing's axis).
        /// </summary>
        void AddStripFootingNodes(FoundationContinuous strip)
        {
            int pieces = (int)Math.Ceiling(strip.Length * scale / meshlength - tolerance);
            double b = strip.B * scale;
            var axis = strip.DirectionX;
            for (int i = 0; i <= pieces; i++)
            {
                var node = GetNode(strip.Start + axis * (strip.Length * i / pieces), strip);
                var spring = new NodeSpring();
                double twist = subgrade * b * b * b / 12 * strip.Length * scale / pieces * (i == 0 || i == pieces ? 0.5 : 1);
                spring.Direction.Rx = twist * axis.X * axis.X;
                spring.Direction.Ry = twist * axis.Y * axis.Y;
                node.AddSprings(spring);
                Restrain(node, new NodeRestraint(true, true, false, false, false, true));
            }
        }

        /// <summary>
        /// The member as frame elements between its end nodes and the nodes lying on it, with its
        /// releases at its two ends and its loads split over the elements.
        /// </summary>
        void AddFrame(FeStructure yapı, Frame frame)
        {
            var section = frame.SectionProfileModel;
            section.CreateFeSection(scale);
            if (frame.Material.Fematerial == null)
                frame.Material.CreateFeMaterial();
            double length = frame.Length;
            var axis = frame.DirectionX;
            var points = nodes.Values
                .Select(n => (node: n, t: (At(n) - frame.Start).Dot(axis) / length))
                .Where(p => p.t > tolerance && p.t < 1 - tolerance && (frame.Start + axis * (p.t * length) - At(p.node)).Length < tolerance)
                .OrderBy(p => p.t)
                .ToList();
            points.Insert(0, (FindNode(frame.Start), 0));
            points.Add((FindNode(frame.End), 1));
            // A model solved for its buckling lengths has each element in four, on nodes of the
            // member's own, which follow its buckled shape (one element puts a pinned strut's
            // critical load 22 % high).
            if (Structure.IsSolveBuckling && !(frame is FoundationContinuous))
            {
                var ends = points;
                points = ends.Take(1).Concat(ends.Skip(1).SelectMany((p, i) => Enumerable.Range(1, 3).Select(j =>
                {
                    double t = ends[i].t + (p.t - ends[i].t) * j / 4;
                    var node = new NodeFE((frame.Start + axis * (t * length)) * scale, frame);
                    yapı.AddNode(node);
                    return (node, t);
                }).Concat(new[] { p }))).ToList();
            }
            var loads = Structure.GetLoadsOfObject(frame).Concat(frame.Loads.Loads).OfType<FrameLoad>().ToArray();
            var elements = new List<FrameFE>();
            for (int i = 0; i + 1 < points.Count; i++)
            {
                var element = new FrameFE(frame, points[i].node, points[i + 1].node, section.FeSection, frame.Material.Fematerial, FrameAxis.XZ)
                {
                    PhysicalElement = frame,
                    OnlyTension = frame.OnlyTension,
                    StartEndRelese = i == 0 ? frame.Start_Release : null,
                    EndEndRelese = i + 2 == points.Count ? frame.End_Release : null,
                    // A strip footing rests on the soil over its width.
                    ElasticFoundationFactor_K = frame is FoundationContinuous strip ? (float)(subgrade * strip.B * scale) : (float?)null,
                };
                if (i == 0)
                    element.StartEndRelese = EndRelease(element.StartEndRelese, frame, 0, element);
                if (i + 2 == points.Count)
                    element.EndEndRelese = EndRelease(element.EndEndRelese, frame, 1, element);
                foreach (var load in loads)
                    element.AddLoadOfMember(load, length, points[i].t, points[i + 1].t);
                yapı.AddFiniteElements(element);
                elements.Add(element);
            }
            // The member's elements as one group, which surface loads (sheeting) are shared to.
            yapı.AddFiniteElementGroups(new FrameGroup(frame, elements.ToArray()) { MeshsizeY = meshlength, MeshsizeZ = meshlength, CriticalLenght = tolerance });
        }

        /// <summary>
        /// The user's release of a member's end with the directions its connections free there
        /// added (in the element's local axes; the user's value where both give one).
        /// </summary>
        FrameEndRelease EndRelease(FrameEndRelease user, Frame frame, int end, FrameFE element)
        {
            var infos = connectionreleases[frame].Where(r => r.end == end).ToArray();
            if (infos.Length == 0) return user;
            var release = user?.CreateCopy() ?? new FrameEndRelease();
            var own = release.GetSeries();
            foreach (var info in infos)
                info.AddTo(release, element.Axis1, element.Axis2, element.Axis3);
            release.SetSeries(own.Zip(release.GetSeries(), (u, c) => u ?? c).ToArray());
            if (user != null)
            {
                release.StartYOffset = user.StartYOffset; release.StartZOffset = user.StartZOffset;
                release.EndYOffset = user.EndYOffset; release.EndZOffset = user.EndZOffset;
            }
            return release;
        }

        /// <summary>
        /// A wall (or a slab) of four or three corners as a grid of four-node shells (three-node
        /// at a triangle's apex) whose sides are no longer than meshlength, with grid lines through the member ends on it and the corners of its holes,
        /// less the shells whose centres lie in a hole (one of more corners as triangles,
        /// PolygonFaces); its nodes are
        /// the structure's nodes, so that members along its edges and ending on it join it. The
        /// nodes on an edge the wall is held on (its constraints) are fixed, and its loads are put
        /// on its shells.
        /// </summary>
        ShellFE[] AddSurface(FeStructure yapı, StructureElement wall, FeSurfaceElement surface, FrameConcreteMaterial material, Vector3d[] c, IEnumerable<StructureElements.SurfaceElements.Wire> holewires)
        {
            if (surface.FeThickness <= 0) return new ShellFE[0];
            if (material.Fematerial == null)
                material.CreateFeMaterial();
            var faces = c.Length > 4 ? PolygonFaces(wall, c, holewires) : GridFaces(wall, c, holewires);
            foreach (var constraint in surface.Constraints.Where(k => !k.isdeleted && k.ConstraintType == ConstraintsType.Foundation))
            {
                Vector3d a = constraint.Nodes[0].NodeLocation, b = constraint.Nodes[1].NodeLocation;
                foreach (var node in faces.SelectMany(f => f).Distinct())
                {
                    double t = (At(node) - a).Dot(b - a) / (b - a).Dot(b - a);
                    if (t > -tolerance && t < 1 + tolerance && (a + (b - a) * t - At(node)).Length < tolerance)
                        Restrain(node, new NodeRestraint(true, true, true, true, true, true));
                }
            }
            var section = new ShellSection(surface.FeThickness * scale, wall.Name);
            var shells = new List<ShellFE>();
            foreach (var corners in faces.Select(f => f.Distinct().ToArray()))
            {
                if (corners.Length == 4)
                    shells.Add(new Shell4FE(wall, corners[0], corners[1], corners[2], corners[3], section, material.Fematerial));
                else if (corners.Length == 3)
                    shells.Add(new Shell3FE(wall, corners[0], corners[1], corners[2], section, material.Fematerial));
            }
            yapı.AddFiniteElements(shells.ToArray());
            // The wall's own loads onto its shells.
            var group = new ShellUserGroup(wall, shells.ToArray(), material.Fematerial);
            foreach (var load in wall.Loads.Loadst)
            {
                load.AssingLoadBeforeMesh(wall);
                load.AssingLoadAfterMesh(wall, group);
            }
            // And the surface loads kept for it in the model (kN/m²), but a floor's, which its
            // load shape takes.
            if (!(wall is Floor))
                new SurfaceShape(c.Select(p => p * scale).ToArray(), null) { usershell = group }.AddLoad(Structure.GetLoadsOfObject(wall).OfType<ShellLoads.SurfaceLoad>().ToArray());
            return shells.ToArray();
        }

        /// <summary>
        /// A load shape in the analysis model's m, taking the loads kept for its element in the
        /// model (kN/m²) and, where it has one, its own weight per area (BirimAlanAgırlıgı) in the
        /// cases that take self weight; both are handed on (Distrubuted), so the solver's clearing of
        /// the shape's automatic loads before their remaking leaves them.
        /// </summary>
        void AddShape(FeStructure yapı, StructureElement element, SurfaceShape shape)
        {
            shape.BoundPoints = shape.BoundPoints.Select(p => p * scale).ToArray();
            shape.HolePoints = shape.HolePoints?.Select(h => h.Select(p => p * scale).ToArray()).ToArray();
            shape.Loads.AddRange(Structure.GetLoadsOfObject(element).OfType<ShellLoads.SurfaceLoad>().Select(l => new ShellLoads.SurfaceLoad(l.LoadPattern, l.Load, LoadAddType.Distrubuted, l.Direction)));
            if (shape.BirimAlanAgırlıgı != 0)
                shape.Loads.AddRange(Structure.LoadManager.LoadCases.OfType<LoadCaseStatic>().Where(c => c.SelfWeightFactor != 0).Select(c => new ShellLoads.SurfaceLoad(c, shape.BirimAlanAgırlıgı * c.SelfWeightFactor, LoadAddType.Distrubuted, YayılıLoadDirection.Gravity)));
            yapı.AddShapes(shape);
        }

        /// <summary>
        /// The four corners of the grid's cells (a triangle's apex cells with two corners one).
        /// </summary>
        List<NodeFE[]> GridFaces(StructureElement wall, Vector3d[] c, IEnumerable<StructureElements.SurfaceElements.Wire> holewires)
        {
            // A triangle is meshed as a four-cornered wall whose last two corners are one: the
            // shells at that corner are triangles.
            bool triangle = c.Length == 3;
            if (triangle)
                c = new[] { c[0], c[1], c[2], c[2] };
            // Grid lines along the sides (parameters s from corner 0 to 1, t from 0 to 3) through
            // the nodes already on the wall (member ends), each space then cut to meshlength.
            Vector3d u = c[1] - c[0], v = c[3] - c[0], normal = u.Cross(v).Normalize();
            double uu = u.Dot(u), uv = u.Dot(v), vv = v.Dot(v), det = uu * vv - uv * uv;
            (double s, double t) parameters(Vector3d p)
            {
                double a = (p.Dot(u) * vv - p.Dot(v) * uv) / det, b = (p.Dot(v) * uu - p.Dot(u) * uv) / det;
                return triangle ? (b < 1 - tolerance ? a / (1 - b) : 0, b) : (a, b);
            }
            var holes = (holewires ?? new StructureElements.SurfaceElements.Wire[0]).Select(h => h.GetPoints().Select(p => parameters(p - c[0])).ToArray()).ToArray();
            var ss = new List<double> { 0, 1 };
            var ts = new List<double> { 0, 1 };
            foreach (var (s0, t0) in nodes.Values.Select(x => At(x) - c[0]).Where(d => Math.Abs(d.Dot(normal)) < tolerance).Select(parameters).Concat(holes.SelectMany(h => h)))
            {
                if (s0 < -tolerance || s0 > 1 + tolerance || t0 < -tolerance || t0 > 1 + tolerance) continue;
                ss.Add(s0);
                ts.Add(t0);
            }
            // Whether a point (s, t) lies inside a hole's outline (crossings of a ray along s).
            bool inhole((double s, double t) q) => holes.Any(h => Enumerable.Range(0, h.Length).Count(k =>
            {
                var (a, b) = (h[k], h[(k + 1) % h.Length]);
                return (a.t > q.t) != (b.t > q.t) && q.s < a.s + (q.t - a.t) * (b.s - a.s) / (b.t - a.t);
            }) % 2 == 1);
            double[] lines(List<double> values, double length)
            {
                var sorted = values.Select(x => Math.Min(1, Math.Max(0, x))).OrderBy(x => x).ToList();
                var result = new List<double> { 0 };
                foreach (var x in sorted.Where(x => x - result.Last() > tolerance))
                {
                    double start = result.Last();
                    int pieces = (int)Math.Ceiling((x - start) * length * scale / meshlength - tolerance);
                    for (int k = 1; k <= pieces; k++) result.Add(start + (x - start) * k / pieces);
                }
                return result.ToArray();
            }
            var sgrid = lines(ss, Math.Max(u.Length, (c[2] - c[3]).Length));
            var tgrid = lines(ts, Math.Max(v.Length, (c[2] - c[1]).Length));
            int n = sgrid.Length - 1, m = tgrid.Length - 1;
            var cells = Enumerable.Range(0, n).SelectMany(i => Enumerable.Range(0, m).Select(j => (i, j)))
                .Where(x => !inhole(((sgrid[x.i] + sgrid[x.i + 1]) / 2, (tgrid[x.j] + tgrid[x.j + 1]) / 2))).ToArray();
            var grid = new NodeFE[n + 1, m + 1];
            foreach (var (i0, j0) in cells)
                for (int i = i0; i <= i0 + 1; i++)
                    for (int j = j0; j <= j0 + 1; j++)
                    {
                        double s = sgrid[i], t = tgrid[j];
                        grid[i, j] = grid[i, j] ?? GetNode(c[0] * ((1 - s) * (1 - t)) + c[1] * (s * (1 - t)) + c[2] * (s * t) + c[3] * ((1 - s) * t), wall);
                    }
            return cells.Select(x => new[] { grid[x.i, x.j], grid[x.i + 1, x.j], grid[x.i + 1, x.j + 1], grid[x.i, x.j + 1] }).ToList();
        }

        /// <summary>
        /// A wall of more than four corners: its outline, less its holes, cut into triangles in
        /// its plane, each of them cut alike into n² triangles, n from the longest side of them all
        /// over meshlength, so that neighbours share the nodes along their common side. The
        /// member ends and links' nodes on the wall are corners of the triangles: those on its
        /// sides as corners more of its outline, those inside as Steiner points.
        /// </summary>
        List<NodeFE[]> PolygonFaces(StructureElement wall, Vector3d[] c, IEnumerable<StructureElements.SurfaceElements.Wire> holewires)
        {
            var normal = ModelCore.NewellSum(c).Normalize();
            Vector3d origin = c[0], xaxis = (c[1] - c[0]).Normalize(), yaxis = normal.Cross(xaxis);
            Poly2Tri.PolygonPoint to2d(Vector3d p) => new Poly2Tri.PolygonPoint((p - origin).Dot(xaxis), (p - origin).Dot(yaxis));
            var onwall = nodes.Values.Where(x => x.OwnerElement == null || x.OwnerElement is Frame).Select(At)
                .Where(p => Math.Abs((p - origin).Dot(normal)) < tolerance).ToArray();
            var outline = new List<Vector3d>();
            for (int i = 0; i < c.Length; i++)
            {
                Vector3d a = c[i], d = c[(i + 1) % c.Length] - a;
                outline.Add(a);
                outline.AddRange(onwall.Select(p => (p, t: (p - a).Dot(d) / d.Dot(d)))
                    .Where(x => x.t * d.Length > tolerance && (1 - x.t) * d.Length > tolerance && (a + d * x.t - x.p).Length < tolerance)
                    .OrderBy(x => x.t).Select(x => x.p));
            }
            var polygon = new Poly2Tri.Polygon(outline.Select(to2d).ToList());
            var holes = (holewires ?? new StructureElements.SurfaceElements.Wire[0]).Select(h => h.GetPoints().Select(to2d).ToList()).ToArray();
            foreach (var hole in holes)
                polygon.AddHole(new Poly2Tri.Polygon(hole));
            // Whether a point lies inside a ring (crossings of a ray along x).
            bool inside(IList<Poly2Tri.PolygonPoint> ring, Poly2Tri.PolygonPoint q) => Enumerable.Range(0, ring.Count).Count(k =>
            {
                var (a, b) = (ring[k], ring[(k + 1) % ring.Count]);
                return (a.Y > q.Y) != (b.Y > q.Y) && q.X < a.X + (q.Y - a.Y) * (b.X - a.X) / (b.Y - a.Y);
            }) % 2 == 1;
            var outline2d = outline.Select(to2d).ToList();
            foreach (var point in onwall.Where(p => !outline.Any(o => o.DistanceTo(p) < tolerance)).Select(to2d)
                .Where(q => inside(outline2d, q) && !holes.Any(h => inside(h, q))))
                polygon.AddSteinerPoint(point);
            Poly2Tri.P2T.Triangulate(polygon);
            var triangles = polygon.Triangles.Select(t => new[] { t.Points._0, t.Points._1, t.Points._2 }.Select(p => origin + xaxis * p.X + yaxis * p.Y).ToArray())
                .Select(t => (t[1] - t[0]).Cross(t[2] - t[0]).Dot(normal) < 0 ? new[] { t[0], t[2], t[1] } : t).ToArray();
            int n = (int)Math.Ceiling(triangles.SelectMany(t => new[] { t[1] - t[0], t[2] - t[1], t[0] - t[2] }).Max(d => d.Length) * scale / meshlength - tolerance);
            var faces = new List<NodeFE[]>();
            foreach (var t in triangles)
            {
                NodeFE at(int i, int j) => GetNode(t[0] + (t[1] - t[0]) * ((double)i / n) + (t[2] - t[0]) * ((double)j / n), wall);
                for (int i = 0; i < n; i++)
                    for (int j = 0; i + j < n; j++)
                    {
                        faces.Add(new[] { at(i, j), at(i + 1, j), at(i, j + 1) });
                        if (i + j + 1 < n)
                            faces.Add(new[] { at(i + 1, j), at(i + 1, j + 1), at(i, j + 1) });
                    }
            }
            return faces;
        }

        /// <summary>
        /// A mat slab meshed as a wall is, on the soil: its shells on a surface spring of the
        /// subgrade modulus k (N/m³) along its normal, its nodes held as its node constraints say
        /// (from sliding and twisting when it has none).
        /// </summary>
        void AddMatSlab(FeStructure yapı, MatSlab slab, double k)
        {
            var shells = AddSurface(yapı, slab, slab, slab.Material, slab.Bound.GetPoints(), slab.Holes);
            var normal = slab.Bound.CalculatePlane().Normal.Normalize();
            var spring = new FoundationSurfaceSpring { UnitAreaSpringStiffNess = (float)k };
            spring.Direction.Dx = Math.Abs(normal.X);
            spring.Direction.Dy = Math.Abs(normal.Y);
            spring.Direction.Dz = Math.Abs(normal.Z);
            var held = slab.NodeConstraints == null ? new NodeRestraint(true, true, false, false, false, true)
                : new NodeRestraint(slab.NodeConstraints.Translations.Concat(slab.NodeConstraints.Rotations).ToArray());
            foreach (var shell in shells)
            {
                shell.AddSprings(spring);
                foreach (var node in shell.Nodes)
                    Restrain(node, held);
            }
        }

        /// <summary>
        /// Orders the elements as they are numbered in the model: columns first, then the other
        /// members, then the rest.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sortelements(StructureElement[] elements)
        {
            int rank(StructureElement e) => e is ColumnShapeFrameBase ? 0 : e is Frame ? 1 : 2;
            var sorted = elements.OrderBy(rank).ToArray();
            Array.Copy(sorted, elements, elements.Length);
        }

    }
}

using System;
using System.Linq;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.StructureElements.SurfaceElements.Edges;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.StructureElements.ShearWalls;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.Connections.Foundations;
using SectionDesigner;

using ZENTEZO.Structures.StructureElements.Foundation;

namespace ZENTEZO.Structures.FeStructures
{
    public class AutoRestraint
    {

        /// <summary>
        /// Entry point for automatic supports over all elements and details.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Calculate(StructureElement[] allelements, DetailBase[] alldetails)
        {
            // Members whose automatic supports are on get them: columns at their foot, beams at an end
            // that stands on nothing.
            // The columns standing on a column base (whatever its family), from the bases' FE model.
            var bases = (alldetails ?? new DetailBase[0]).Select(d => d.GetFemModelInfo()).Where(i => i != null)
                .SelectMany(i => i.ForceConnectInfos.OfType<FemModels.ForceConnectFoundationInfo>()).Select(f => f.MainElement).ToArray();
            var auto = allelements.OfType<Frame>().Where(f => f.Automatic_Restrain != null && f.Automatic_Restrain.Enabled).ToArray();
            // A column standing on a single footing rests on the soil springs of the footing.
            var footings = allelements.OfType<FoundationSingle>().ToArray();
            bool onfooting(Frame f)
            {
                var foot = f.Start.Z <= f.End.Z ? f.Start : f.End;
                return footings.Any(t => t.Carries(foot));
            }
            assingautocolumnrestraint(auto.OfType<Column>().Where(c => !onfooting(c)).ToArray(), bases);
            assingautocolumnrestraint_workshop(auto.OfType<ColumnShapeFrameBase>().Where(c => !(c is Column) && !onfooting(c)).ToArray(), allelements, bases);
            assingautobeamrestraint(auto.OfType<Beam>().ToArray());
            AssingShearWallAutoRestraint(allelements.OfType<ShearWall2PH>().ToArray());
        }

        /// <summary>
        /// Columns are matched against base connections to decide their supports.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void assingautocolumnrestraint(Column[] columns, Frame[] baseconnection)
        {
            // A column standing on a base connection is fixed at its foot (a pinned base frees the
            // column's own end there), any other one pinned (with its turning about its own axis held).
            foreach (var column in columns.Where(c => c.IsAutoSetBaseRestraint))
            {
                bool fixedbase = baseconnection.Contains(column);
                var restraint = new NodeRestraint(true, true, true, fixedbase, fixedbase, true);
                if (column.Start.Z <= column.End.Z) column.Start_Restrain = restraint;
                else column.End_Restrain = restraint;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void assingautobeamrestraint(Beam[] beams)
        {
            // A beam end that stands on nothing is held in its three directions (a pin); one that
            // stands on a member gives up the pin laid here (a support of any other kind stays).
            var pin = new[] { true, true, true, false, false, false };
            foreach (var beam in beams)
            {
                var elements = beam.Structure?.Elements.ToArray() ?? new StructureElement[0];
                if (IsFreeEnd(beam.Start, beam, elements)) beam.Start_Restrain = new NodeRestraint(pin);
                else if (beam.Start_Restrain.ToBoolArray().SequenceEqual(pin)) beam.Start_Restrain = new NodeRestraint(false, false, false, false, false, false);
                if (IsFreeEnd(beam.End, beam, elements)) beam.End_Restrain = new NodeRestraint(pin);
                else if (beam.End_Restrain.ToBoolArray().SequenceEqual(pin)) beam.End_Restrain = new NodeRestraint(false, false, false, false, false, false);
            }
        }


        /// <summary>
        /// Workshop column variant; it also receives all elements beyond the columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void assingautocolumnrestraint_workshop(ColumnShapeFrameBase[] columns, StructureElement[] allelements, Frame[] baseconnection)
        {
            // Column-like members (workshop parts) are supported at a foot no other member reaches.
            foreach (var column in columns.Where(c => c.IsAutoSetBaseRestraint))
            {
                var foot = column.Start.Z <= column.End.Z ? column.Start : column.End;
                if (!IsFreeEnd(foot, column, allelements)) continue;
                bool fixedbase = baseconnection.Contains(column);
                var restraint = new NodeRestraint(true, true, true, fixedbase, fixedbase, true);
                if (column.Start.Z <= column.End.Z) column.Start_Restrain = restraint;
                else column.End_Restrain = restraint;
            }
        }





        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AssingSurfaceAutoRestraint_merdiven(StructureElements.SurfaceElements.SurfaceElement[] walls)
        {
           

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AssingShearWallAutoRestraint(ShearWall2PH[] walls)
        {
            // A wall whose base support is automatic is held on its lowest edge (a foundation
            // constraint, made anew each time).
            foreach (var wall in walls.Where(w => w.IsAutoSetBaseRestraint && w.Wires.Count > 0))
            {
                wall.Constraints.RemoveAll(k => k.ConstraintType == ConstraintsType.Foundation);
                var edges = wall.Wires[0].edges;
                if (edges.Count == 0) continue;
                double zmin = edges.Min(e => Math.Min(e.StartLocation.z, e.EndLocation.z));
                var edge = edges.FirstOrDefault(e => Math.Abs(e.StartLocation.z - zmin) < 1e-6 && Math.Abs(e.EndLocation.z - zmin) < 1e-6);
                if (edge == null) continue;
                wall.Constraints.Add(new EdgeConstraint(new NodeSt(edge.StartLocation), new NodeSt(edge.EndLocation)) { ConstraintType = ConstraintsType.Foundation });
            }
        }

        /// <summary>
        /// No other member has an end, or runs, at the point, nor has it inside its section over
        /// its span or above its top, or its top below the point within the member's own reach, the
        /// point running on past that top by no more than the other's reach, running across the member
        /// (where the analysis joins the two, ConnectTwoFrame).
        /// </summary>
        static bool IsFreeEnd(Vector3d point, Frame frame, StructureElement[] allelements)
        {
            foreach (var other in allelements.OfType<Frame>())
            {
                if (other == frame) continue;
                var axis = other.End - other.Start;
                double t = (point - other.Start).Dot(axis) / axis.Dot(axis);
                bool over = t >= -1e-9 && t <= 1 + 1e-9;
                var top = other.Start.Z >= other.End.Z ? other.Start : other.End;
                bool above = point.Z > top.Z + 1e-6;
                if (over && (other.Start + axis * t - point).Length < 1e-6 || (over || above) && !ElementConnectors.ConnectorFrame.ControlParallel(other, frame)
                    && (ElementConnectors.ConnectorFrame.Reaches(other, point) || above && ElementConnectors.ConnectorFrame.Reaches(other, top + point - ElementConnectors.ConnectorFrame.Nearest(frame, top)) && ElementConnectors.ConnectorFrame.Reaches(frame, top))) return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true for every surface and node set, so every surface counts as supported.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool ismesnetle(StructureElements.SurfaceElements.SurfaceElement col, NodeSt[] nodes)
        {
            return true;

        }



        /// <summary>
        /// Returns null, so any caller using the base edge must test for null first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Edge findbaseedge(StructureElements.SurfaceElements.SurfaceElement shearwall)
        {

            return null;
        }
    }
}

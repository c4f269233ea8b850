/*
 * Checks structure elements for faults that stop modelling: frames with non-numeric ends, zero
 * length or no section, surfaces with two corners closer than MinLength, and elements tied to no
 * other element. Analysis runs the checks in a fixed order into one fresh list. Only the
 * non-numeric and zero-length checks offer to delete the frame.
 */
using System.Linq;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.FiniteElements;
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.Errors.Solveaction;

namespace ZENTEZO.Structures.Errors.ErrorFinder
{
    public class StElementErrorFinder : ErrorFinderBase
    {
        List<ErrorWarnigBase> resultsall;

        /// <summary>
        /// Least length of a member.
        /// </summary>
        const double MinLength = 1e-6;

        public override ErrorWarnigBase[] Analysis()
        {
            resultsall = new List<ErrorWarnigBase>();
            control_nan_infinty_endcutframe();
            zeroboycontrol();
            zeroboycontrolgrafik();
            control_surface_element();
            control_fehavadaeleman();
            return resultsall.ToArray();
        }

        /// <summary>
        /// Rebuilt on each read, so each check sees the current element list, at the cost of a new
        /// array per use.
        /// </summary>
        Frame[] frames => Yapı.Elements.OfType<Frame>().ToArray();

        /// <summary>
        /// Elements standing alone: connected to no other element of a model that has several.
        /// </summary>
        void control_fehavadaeleman()
        {
            // With fewer than two elements there is nothing to connect to, so a lone element is
            // not flagged.
            if (Yapı.Elements.Count < 2) return;
            // Null entries in the element list are skipped.
            foreach (var item in Yapı.Elements.Where(e => e != null && e.GetConnectedElementsAll().Length == 0))
                resultsall.Add(new Warning(item, Language.GetTrans("Element is not connected to any other element")));
        }

        void control_surface_element()
        {
            foreach (var item in Yapı.Elements.OfType<SurfaceElement>())
                controlmükerrenokta(item);
        }

        void controlmükerrenokta(SurfaceElement item)
        {
            // Two corners of the surface on one point.
            var points = item.Nodes?.Select(n => n.NodeLocation).ToArray() ?? new ZENTEZO.Graphics.Vector3d[0];
            // Each pair of corners is tested once because j starts after i, so four corners give
            // six distance checks.
            for (int i = 0; i < points.Length; i++)
                for (int j = i + 1; j < points.Length; j++)
                    if (points[i].DistanceTo(points[j]) < MinLength)
                    {
                        resultsall.Add(new Error(item, Language.GetTrans("Surface has repeated points")));
                        // One error per surface is enough, so the search stops at the first close
                        // pair.
                        return;
                    }
        }

        /// <summary>
        /// Members of zero length are deleted.
        /// </summary>
        void zeroboycontrol()
        {
            // Frames with non-numeric ends are left out here, since the earlier check already
            // reports them.
            foreach (var item in frames.Where(f => !IsNotNumber(f) && f.Length < MinLength))
                resultsall.Add(new Error(item, Language.GetTrans("Zero length member")) { SolveAction = new DeleteSolveAction { Yapı = Yapı, DeleteObjects = new object[] { item } } });
        }

        /// <summary>
        /// Members whose end points are not numbers are deleted.
        /// </summary>
        void control_nan_infinty_endcutframe()
        {
            // IsNotNumber is passed as a method group and serves directly as the filter.
            foreach (var item in frames.Where(IsNotNumber))
                resultsall.Add(new Error(item, Language.GetTrans("Member end is not a number")) { SolveAction = new DeleteSolveAction { Yapı = Yapı, DeleteObjects = new object[] { item } } });
        }

        static bool IsNotNumber(Frame frame)
        {
            // Uses the drawn end points. One NaN or infinite value among the six coordinates is
            // enough.
            var p = new[] { frame.DrawStart.X, frame.DrawStart.Y, frame.DrawStart.Z, frame.DrawEnd.X, frame.DrawEnd.Y, frame.DrawEnd.Z };
            return p.Any(v => double.IsNaN(v) || double.IsInfinity(v));
        }

        /// <summary>
        /// Members that have no section cannot be drawn or analysed.
        /// </summary>
        void zeroboycontrolgrafik()
        {
            // These errors carry no delete action, so SolveAll leaves them for the user.
            foreach (var item in frames.Where(f => f.Section == null))
                resultsall.Add(new Error(item, Language.GetTrans("Member has no section")));
        }
    }
}

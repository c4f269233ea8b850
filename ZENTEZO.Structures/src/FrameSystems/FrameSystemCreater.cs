/*
 * Groups frame elements into frame systems, one for each run of members that lie on a common line.
 * Calculate keeps only the Frame elements, and CollectFrames can narrow them further to given
 * types. CreateFrameSystems then repeatedly takes the longest frame left in the pool. It gathers
 * the frames reachable from that frame through GetFramesOnSameLine that pass IsCollinear, wraps
 * them in a FrameSystem and removes them from the pool.
 */
using System;
using System.Collections.Generic;
using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics; using ZENTEZO.Numerics;
using ZENTEZO.Structures.FrameSystems;
using System.Linq;

namespace ZENTEZO.Structures.FrameSystems
{
    /// <summary>
    /// Yapı elemanlarından çerçeve sistemleri üret.(Gruplama)
    /// </summary>
	public partial class FrameSystemCreater
    {
        /// <summary>
        /// oluşturma seçenekleri
        /// </summary>
        public CreationOption Option = new CreationOption();
        /// <summary>
        /// Replaces the default CreationOption made by the field initializer with the caller's
        /// instance.
        /// </summary>
        public FrameSystemCreater(CreationOption option) { Option = option; }
        public FrameSystem[] CalculateSteelBeamDeflectionSystem(Structure Yapı)
        {
            return null;
        }
        
        public FrameSystem[] CalculateSteelDesign(Structure Yapı)
        {
            return null;
        }

        
        public FrameSystem[] Calculate(StructureElements.StructureElement[] testelements, bool calculateresult = true, Type[] testtype = null)
        {
            // Non-frame elements are dropped before grouping; a null testtype keeps every frame,
            // since CollectFrames treats null as "no type filter".
            return CreateFrameSystems(testelements.OfType<Frame>().ToArray(), testtype);
        }
        /// <summary>
        /// One system for each line of members joined end to end, from the longest member left.
        /// </summary>
        private FrameSystem[] CreateFrameSystems(Frame[] a, Type[] b)
        {
            var systems = new List<FrameSystem>();
            // The loop stops once the pool of collected frames is empty, so an empty or fully
            // filtered input yields an empty array.
            for (var rest = CollectFrames(a, b); rest.Length > 0;)
            {
                // The longest remaining frame seeds each line, so longer members decide the order
                // in which systems come out.
                var line = GetFramesAlongDirection(rest, GetLongestFrame(rest).Direction2.Normalize(), b);
                var system = new FrameSystem();
                system.Add(line);
                system.Create();
                systems.Add(system);
                // Frames already placed in a system leave the pool, so later iterations seed from
                // a frame not yet grouped.
                rest = rest.Except(line).ToArray();
            }
            return systems.ToArray();
        }
        private Frame[] GetFramesAlongDirection(Frame[] a, ZENTEZO.Graphics.Vector3d b, Type[] c)
        {
            HashSet<Frame> xdrw = new HashSet<Frame>();
            ZENTEZO.Structures.StructureElements.Frames.Frame cool = (ZENTEZO.Structures.StructureElements.Frames.Frame)GetLongestFrame(a);
            CollectCollinearFrames(xdrw, cool, b, a);
            return xdrw.ToArray();
        }
        private Frame[] CollectFrames(Frame[] a, Type[] b)
        {
            return a.Where(f => b == null || b.Any(t => t.IsInstanceOfType(f))).ToArray();
        }
        private void CollectCollinearFrames(HashSet<Frame> a, ZENTEZO.Structures.StructureElements.Frames.Frame b, ZENTEZO.Graphics.Vector3d c, Frame[] d)
        {
            // The Contains check keeps the recursion from re-entering a frame already in the
            // shared set when neighbouring frames list each other.
            if (IsCollinear(b, c, b) && !a.Contains(b))
            {
                a.Add(b);

                var uiop = GetFramesOnSameLine(b, d).ToArray();
                foreach (var item in uiop)
                {
                    CollectCollinearFrames(a, item, b.Direction2.Normalize(), d);
                }
            }
        }
        private bool IsCollinear(ZENTEZO.Structures.StructureElements.Frames.Frame a, ZENTEZO.Graphics.Vector3d b, ZENTEZO.Structures.StructureElements.Frames.Frame c)
        {
            return a.IsOnSameLine(c) && a.IsParallel(c);
        }
        
        private ZENTEZO.Structures.StructureElements.Frames.Frame GetLongestFrame(ZENTEZO.Structures.StructureElements.Frames.Frame[] a)
        {
            // First throws on an empty array, but both callers pass the pool only while it is
            // non-empty. OrderByDescending is stable, so among equal lengths the earliest frame in
            // array order is chosen.
            return a.OrderByDescending(f => f.Length).First();
        }
    }
}

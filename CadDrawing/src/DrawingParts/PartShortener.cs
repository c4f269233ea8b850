using System;
using System.Collections.Generic;
using System.Linq;
using CadDrawing.CadEntities;
using ZENTEZO.SolidL;
using ZENTEZO.Structures;
using Drawing.Entities;
using ZENTEZO.Graphics;
using System.Collections.Concurrent;
using CadDrawing.HiddenLines;

namespace CadDrawing.DrawingParts
{
    /// <summary>
    /// Shortens the long (main) parts of a drawing along its x: the ranges where the other parts
    /// are, and the main parts' ends, are kept; a free range between them longer than the
    /// drawing's minimum cut length is cut out and drawn as the space between cut parts.
    /// </summary>
    public class PartShortener
    {
        Part[] mainparts;
        Part[] otherparts;
        DrawingBase maindrawing;
        public PartShortener(DrawingBase maindrawing)
        {
            this.MainDrawing = maindrawing;
        }
        public Part[] Mainparts { get => mainparts; set => mainparts = value; }
        public Part[] OtherParts { get => otherparts; set => otherparts = value; }
        public DrawingBase MainDrawing { get => maindrawing; set => maindrawing = value; }
        /// <summary>
        /// The kept ranges of the drawing's x (drawing millimetres), in order; null when nothing
        /// is shortened.
        /// </summary>
        public partsegment[] Segments;

        /// <summary>
        /// Shortening is on unless the drawing says not to cut, and worth it only when the drawing
        /// is more than AutoCutlengthFactor times longer than high.
        /// </summary>
        bool enableboundclamp()
        {
            if (MainDrawing.ShorteningType == ShorteingType.Kesme || MainDrawing.ShorteningType == ShorteingType.YKes)
                return false;
            var b = MainDrawing.ViewBound;
            return b.Width > MainDrawing.AutoCutlengthFactor * b.Height;
        }
        /// <summary>
        /// Shortens each main part along X by cutting out the segments that the bound calculator
        /// relates to the drawing's view bound. Only X ranges are used; Y is never shortened here.
        /// </summary>
        public void Calculate()
        {
            Segments = null;
            if (!enableboundclamp())
                return;

            var bounds = MainDrawing.ViewBound;
            BoundCalulator bd = new BoundCalulator(Mainparts, OtherParts, MainDrawing);
            var parts=bd.CalculateBounds(bounds);
            var segmentstest = parts.relateSegments.ToArray();

            // With no related segments there is nothing to cut, so the parts keep their current
            // PartSegments.
            if (segmentstest.Length == 0)
                return;

            segmentstest = partsegment.CombineSegments(segmentstest, bounds.Left * DrawingBase.ModelToMilimeter, bounds.Right * DrawingBase.ModelToMilimeter);
            // Free ranges shorter than the minimum cut length are kept.
            var kept = new List<partsegment> { segmentstest[0] };
            foreach (var item in segmentstest.Skip(1))
            {
                var last = kept[kept.Count - 1];
                if (item.Start - last.End < Math.Max(MainDrawing.MinumumCutLength, MainDrawing.SpaceBetweenCutParts))
                    kept[kept.Count - 1] = last.Combine(item, last.Start, Math.Max(last.End, item.End));
                else
                    kept.Add(item);
            }
            if (kept.Count < 2)
                return;
            foreach (var item in kept)
                item.spacebetweencutparts = MainDrawing.SpaceBetweenCutParts;
            Segments = kept.ToArray();

            foreach (var part in this.Mainparts)
            {
                PartBound p = part.CalculateBondary(bounds);
                // A part seen end on is not shortened.
                if (p.Is3d != false)
                    continue;
                part.PartSegments = Createsegment(p.Min.x, p.Max.x, kept, 0, out var newsegmenmin);
                ClampBound(p, parts.boundaries, false);
            }
        }

        /// <summary>
        /// Keeps the part's bound from reaching over the other parts' bounds, when enableclamp is
        /// set.
        /// </summary>
        void ClampBound(PartBound bound, PartBound[] boundaries, bool enableclamp)
        {
            if (!enableclamp)
                return;
            foreach (var other in boundaries)
            {
                if (other.Left > bound.Left && other.Left < bound.Right)
                    bound.Right = other.Left;
                if (other.Right < bound.Right && other.Right > bound.Left)
                    bound.Left = other.Right;
            }
        }
        /// <summary>
        /// The kept segments (from index on) that lie over min..max, cut to it; newmin is where
        /// the first of them starts.
        /// </summary>
        partsegment[] Createsegment(double min, double max, List<partsegment> segments, int index, out double newmin)
        {
            var res = segments.Skip(index).Where(s => s.End > min && s.Start < max && Math.Min(max, s.End) > Math.Max(min, s.Start))
                .Select(s => new partsegment(Math.Max(min, s.Start), Math.Min(max, s.End)) { spacebetweencutparts = s.spacebetweencutparts }).ToArray();
            newmin = res.Length > 0 ? res[0].Start : Math.Max(min, max);
            return res;
        }
    }

    /// <summary>
    /// The ranges of the drawing's x that the shortening must keep: around each other part and at
    /// the ends of the main parts (the minimum cut length); and the other parts' bounds.
    /// </summary>
    public class BoundCalulator
    {
        Part[] mainparts, otherparts;
        DrawingBase drawing;
        public List<partsegment> relateSegments = new List<partsegment>();
        public PartBound[] boundaries = new PartBound[0];

        public BoundCalulator(Part[] mainparts, Part[] otherparts, DrawingBase drawing)
        {
            this.mainparts = mainparts;
            this.otherparts = otherparts;
            this.drawing = drawing;
        }

        public BoundCalulator CalculateBounds(DrawingBound bounds)
        {
            double margin = drawing.MinumumCutLength;
            boundaries = otherparts.Select(p => p.CalculateBondary(bounds)).ToArray();
            foreach (var b in boundaries)
                relateSegments.Add(new partsegment(b.Min.x - margin, b.Max.x + margin));
            foreach (var p in mainparts.Select(m => m.CalculateBondary(bounds)))
            {
                relateSegments.Add(new partsegment(p.Min.x, p.Min.x + Math.Max(margin, 1e-6)));
                relateSegments.Add(new partsegment(p.Max.x - Math.Max(margin, 1e-6), p.Max.x));
            }
            return this;
        }
    }
}

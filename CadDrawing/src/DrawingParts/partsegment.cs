/*
 * A range Start..End along a drawing's x that PartShortener keeps. CombineSegments turns unordered
 * ranges into ordered, non-overlapping ones inside given limits. The delta methods give how far a
 * coordinate moves when the free range between End and boundmin is cut out, leaving
 * spacebetweencutparts.
 */
using System.Linq;
using System.Collections.Generic;
using ZENTEZO.SolidL;
using ZENTEZO.Structures;

namespace CadDrawing.DrawingParts
{
    public class partsegment
    {
        public double boundmin, boundmax;
        public double CutLengthMinumum = 25d;
        public double spacebetweencutparts;
        public double Start;
        public double End;
        public static partsegment[] CombineSegments(partsegment[] segmentstest, double min, double max)
        {
            // Overlapping segments merged, in order, clamped to min..max.
            var sorted = segmentstest.OrderBy(s => s.Start).ToList();
            var res = new List<partsegment>();
            foreach (var s in sorted)
            {
                // Touching counts as overlapping. For example, [0,10], [10,20] and [30,40] with
                // limits 5..35 give [5,10], then [5,20], then [30,35].
                if (res.Count > 0 && res[res.Count - 1].Intersect(s))
                    res[res.Count - 1] = res[res.Count - 1].Combine(s, min, max);
                else if (System.Math.Min(max, s.End) > System.Math.Max(min, s.Start))
                    res.Add(new partsegment(System.Math.Max(min, s.Start), System.Math.Min(max, s.End)) { spacebetweencutparts = s.spacebetweencutparts, CutLengthMinumum = s.CutLengthMinumum });
            }
            return res.ToArray();
        }

        /// <summary>
        /// How far a coordinate after this segment moves when the range up to boundmin is cut out
        /// (TranslateDelta), and back (UnTranslateDelta).
        /// </summary>
        public double UnTranslateDelta(double coord)
        {
            return coord > boundmin ? -TranslateDelta(coord) : 0;
        }
        public double TranslateDelta(double coord)
        {
            // End 100, boundmin 400 and space 20 give -(400-100-20) = -280 for any coord at or
            // past Start.
            return coord >= Start && boundmin > End ? -(boundmin - End - spacebetweencutparts) : 0;
        }

        public partsegment Combine(partsegment other, double min, double max)
        {
            return new partsegment(System.Math.Max(min, System.Math.Min(Start, other.Start)), System.Math.Min(max, System.Math.Max(End, other.End)))
            { spacebetweencutparts = spacebetweencutparts, CutLengthMinumum = CutLengthMinumum };
        }

        public bool Intersect(partsegment other)
        {
            return other.Start <= End && Start <= other.End;
        }



        public partsegment(double start, double end)
        {
            // Empty or reversed ranges fail this check, so CombineSegments tests for a positive
            // clamped length before building one.
            System.Diagnostics.Trace.Assert(start < end);
            this.Start = start;
            this.End = end;
        }

        public double getlength()
        {

            return this.End - this.Start;
        }
    }
}

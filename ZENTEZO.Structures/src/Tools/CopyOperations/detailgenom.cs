using System;
using System.Linq;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Tools.CopyOperations
{
    /// <summary>
    /// The genom of a detail: the elements it joins (or their types), in order, and its slaves.
    /// Two genoms are equal when their structures have the same types in the same order.
    /// </summary>
    public class detailgenom
    {
        public object[] structures = new object[0];

        public StructureElement[] slaves = new StructureElement[0];

        /// <summary>
        /// The type a genom holds for an element: a member's section type, else the element's
        /// own type (a type stands for itself).
        /// </summary>
        public static Type GetGenomType(object o)
        {
            if (o is Type t)
                return t;
            if (o is Frame frame && frame.Section != null)
                return frame.Section.GetType();
            return o?.GetType();
        }

        /// <summary>
        /// The share of places (0 to 1) at which both genoms hold the same type.
        /// </summary>
        public static double Compare(detailgenom a, detailgenom b)
        {
            int n = Math.Max(a.structures.Length, b.structures.Length);
            if (n == 0) return 1;
            int same = a.structures.Zip(b.structures, (x, y) => GetGenomType(x) == GetGenomType(y)).Count(t => t);
            return (double)same / n;
        }

        public static bool operator ==(detailgenom a, detailgenom b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (a is null || b is null) return false;
            return a.structures.Length == b.structures.Length && Compare(a, b) == 1;
        }

        public static bool operator !=(detailgenom a, detailgenom b) => !(a == b);

        public override bool Equals(object obj) => obj is detailgenom g && this == g;

        public override int GetHashCode() => structures.Length;
    }

    /// <summary>
    /// A genom found like a detail's, with how well it matches (1 exact) and whether it is taken.
    /// </summary>
    public class ConnectionIntelligentResult
    {
        public detailgenom connectiontype;

        public double match;

        public int matchbool;
    }
}

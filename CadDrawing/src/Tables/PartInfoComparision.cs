/*
 * Compares PartInfo entries by ascending Priority alone; equal priorities compare as equal.
 */
using System;
using System.Collections.Generic;

namespace CadDrawing.Tables
{
    public class PartInfoComparision : Comparer<PartInfo>
    {
        public override int Compare(PartInfo x, PartInfo y)
        {
            return x.Priority.CompareTo(y.Priority);
        }
    }
}

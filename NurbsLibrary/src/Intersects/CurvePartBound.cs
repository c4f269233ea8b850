/*
 * Types for pairing and splitting curve pieces during intersection: TestPart pairs two bounds,
 * Result holds two parameters and a tolerance, and CurvePartBound wraps a curve with a tolerance.
 * Constructors ignore their arguments, split methods return null, and IsSplitable returns true.
 */
using ZENTEZO.Graphics;
using System;

namespace NurbsLibrary.Intersects
{
    public class TestPart
    {
        public CurvePartBound part1;
        public CurvePartBound part2;

        public TestPart(CurvePartBound bound1, CurvePartBound bound2)
        {
        }

        public TestPart[] SplitBound()
        {
            return null;
        }

        public Result CalculateFinalResult(NurbsCurve curve1, NurbsCurve curve2)
        {
            return null;
        }
    }
    public class Result
    {
        /// <summary>
        /// These fields start at 0, and nothing in this code assigns them.
        /// </summary>
        public double t1, t2, tolerance;
  
    }


    public class CurvePartBound
    {

        int splitcount;
        public NurbsCurve curve;
        public double tolerance;
        /// <summary>
        /// One Random instance is shared by every CurvePartBound. Calls from several threads need
        /// outside locking, because System.Random is not thread-safe.
        /// </summary>
        public static readonly Random rand = new Random();
       
        
        
        public CurvePartBound(NurbsCurve curve, double tolerance)
        {
        }

        void createbpundingbox()
        {
        }

        /// <summary>
        /// Returns true for any state, so a loop that splits until this becomes false never stops
        /// on its own.
        /// </summary>
        public bool IsSplitable()
        {


            return true;



        }

        public CurvePartBound[] Split()
        {
            return null;
        }
    }
}

/*
 * Load combination that scales member load cases and merges their displacements by the chosen
 * code. Members and their scales sit in two parallel lists that AddLoadCases keeps aligned by
 * index. Displacement queries walk both lists together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.Loads.LoadCombinations
{
    /// <summary>
    /// No member has the value 2. In the full displacement merge, any code other than LinearAdd or
    /// AbsoluteValueAdd is treated as a sum of squares.
    /// </summary>
    public enum CombinationCodes
    {
        LinearAdd = 0,
        SquareRootOfSumOfSquares = 1,
        AbsoluteValueAdd = 3,
    }

    public partial class LoadCombination:LoadCase
    {
        public override LoadCase CreateCopy()
        {
            return null;
        }

        public bool IsContainModalEarthQuake()
        {
            // Only direct members are checked, each through its own IsModalCase.
            foreach (var loadcase in caselist)
            {
                if (loadcase.IsModalCase())
                    return true;
            }
            return false;
        }

        public CombinationCodes Code { get; set; } = CombinationCodes.LinearAdd;

        List<float> Scales = new List<float>();
        List<LoadCase> caselist = new List<LoadCase>();

        public override string Groupname => "KombinasyonYükleri";

        /// <summary>
        /// Any call throws, so a solver must not assemble a load vector for a combination.
        /// </summary>
        public override void CalculateLoadVector(FeStructure yapı, FiniteElement[] elements, double[] vec)
        {
            throw new InvalidOperationException();
        }

        public LoadCombination()
        {
        }

        public LoadCombination(string name) :
            base(name)
        {
        }

        public override string Name { get; set; }
        /// <summary>
        /// ToArray makes a new array on each call, so editing it does not change the combination;
        /// use AddLoadCases instead.
        /// </summary>
        public float[] LoadCasesScales => Scales.ToArray();

        public LoadCase[] LoadCases
        {
            get
            {
                return caselist.ToArray();
            }
        }

        /// <summary>
        /// A case already present (by IndexOf equality) gets its scale raised instead of a second
        /// entry: adding A at 1.0 and then at 0.5 leaves A once, at 1.5.
        /// </summary>
        public void AddLoadCases(LoadCase loadcase, float scale)
        {
            var index = caselist.IndexOf(loadcase);
            if (index == -1)
            {
                Scales.Add(scale);
                caselist.Add(loadcase);
            }
            else
            {
                Scales[index] += scale;
            }
        }

        public override Vector GetDisplacment(int[] displacementindex)
        {
            var array = Vector.Create(displacementindex.Length);

            // Each member's displacements go to Multiply with that member's scale, with the shared
            // array as target. The pairing relies on Scales and caselist sharing indices.
            for (int i = 0; i < caselist.Count; i++)
            {
                var disp = caselist[i].GetDisplacment(displacementindex);

                disp.Multiply(Scales[i], array);
            }

            return array;
        }

        public override void GetDisplacment(FiniteElement element, int[] displacementindex, Vector disp, bool usestagedanalysis = true, int dispstartindex = 0)
        {
            base.GetDisplacment(element, displacementindex, disp, usestagedanalysis, dispstartindex);
        }
        
        public override double[] GetDisplacment()
        {
            // The members' displacements times their scales: added (LinearAdd), added as absolute values
            // (AbsoluteValueAdd) or as the root of the sum of squares; null while a member is unsolved.
            double[] result = null;
            for (int i = 0; i < caselist.Count; i++)
            {
                var disp = caselist[i].GetDisplacment();
                if (disp == null) return null;
                // The length comes from the first member, so a later member with a longer array
                // throws IndexOutOfRangeException. With no members the result stays null.
                if (result == null) result = new double[disp.Length];
                for (int j = 0; j < disp.Length; j++)
                {
                    var v = Scales[i] * disp[j];
                    // Example at one DOF, with scales 1.2 and 1.6 and displacements 0.01 and
                    // -0.02: LinearAdd gives -0.020 and AbsoluteValueAdd gives 0.044. For the root
                    // of the sum of squares, 0.001168 becomes about 0.0342.
                    result[j] += Code == CombinationCodes.LinearAdd ? v : Code == CombinationCodes.AbsoluteValueAdd ? Math.Abs(v) : v * v;
                }
            }
            if (result != null && Code == CombinationCodes.SquareRootOfSumOfSquares)
                for (int j = 0; j < result.Length; j++) result[j] = Math.Sqrt(result[j]);
            return result;
        }

        public override void GetDisplacment(int[] displacementindex, Vector disp)
        {
            base.GetDisplacment(displacementindex, disp);
        }
    }
}

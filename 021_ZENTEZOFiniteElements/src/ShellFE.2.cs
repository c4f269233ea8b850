using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Elements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.FiniteElements.Sections;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;
using SolidL;
using System;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// Abstract base for shell elements; each instance carries its own state, axis and section, so
    /// sections shared between shells must be copied before they are edited per element.
    /// </summary>
    public abstract class ShellFE : FiniteElement
    {
        #region Statics
        /// <summary>
        /// Every out parameter is assigned before return, as C# requires; callers currently receive
        /// zero for all three scales.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CalculateStatedScale(ShellFE element, LoadCaseBase loadcase, out double planeinscale, out double planeinshearscale, out double platebendingscale)
        {
            planeinscale = default;
            planeinshearscale = default;
            platebendingscale = default;
        }

        /// <summary>
        /// Public, static and writable, so one change here affects every shell element in the
        /// process.
        /// </summary>
        public static int noderescount = 12;
        #endregion

        #region properties
        public ShellState state;
        public int ShellFeNo;
        public bool OnlyFrameConnectetNode;
        public ShellAxis Axis;
        /// <summary>
        /// Holds a reference, not a copy, so shells pointing to the same section see each other's
        /// thickness changes.
        /// </summary>
        public ShellSection Kesit;
        #endregion
        #region methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShellResult GetResults()
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShellFE()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShellFE(IPhysicalElement fizikseleleman, MaterialFE malzeme)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetArea()
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector3d[] GetPoints()
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AddLoad(params Load[] loads)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AddSprings(params Springs.Spring[] springs)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RemoveSprings(params Springs.Spring[] springs)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Vector CalculateZeminGerilmesi(LoadCase loadcase)
        {
            return default;
        }

        /// <summary>
        /// Takes the in-plane components S11, S22 and S12 and returns an array, or null when
        /// nothing is computed; check for null before indexing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double[] CalculateMaxMin(double S11, double S22, double S12)
        {
            return default;
        }
        #endregion
    }
    /// <summary>
    /// Serializable and auto-saved, so renaming or retyping the private fields below can break
    /// loading of previously saved models.
    /// </summary>
    [Serializable]
    public class ShellSection : AutoSavable
    {
        #region properties
        private double hBending;
        private double hMembrane;
        public double h_Bending
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        public double h_membrane
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        /// <summary>
        /// Public field, so it is written and serialized directly, with no setter to react to
        /// changes.
        /// </summary>
        public bool EğilmeRijitliğiİhmal = false;
        private string name;
        public string isim
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        #endregion
        #region methods

        /// <summary>
        /// Left internal and parameterless so that instances can be created by reflection; it takes
        /// no id from ActiveObjectCounter, unlike the public constructors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ShellSection()
        {
        } //Activator bu bos constrcutoru gerektiriyor ancak

        /// <summary>
        /// Homojen Kesit oluþturur
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShellSection(double h, string isim)
        {
            // Post-increment gives each section the counter's current value and then advances it,
            // so two sections built in turn get consecutive ids, for example 5 and 6.
            _activeid = ActiveObjectCounter++;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShellSection(double hmenbrane, double hbending, string isim)
        {
            // Takes the same id step as the single-thickness constructor, so both ways of building
            // a section draw from one sequence.
            _activeid = ActiveObjectCounter++;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShellSection CreateCopy()
        {
            return default;
        }
        #endregion
    }
}

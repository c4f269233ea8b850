using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Elements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics.LinearAlgebra;
using System;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// Abstract base for shell elements; each instance carries its own state, axis and section, so
    /// sections shared between shells must be copied before they are edited per element.
    /// </summary>
    public abstract partial class ShellFE : FiniteElement
    {

        #region Statics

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
                return hBending;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { hBending = value; }
        }
        public double h_membrane
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return hMembrane;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { hMembrane = value; }
        }
        /// <summary>
        /// Public field, so it is written and serialized directly, with no setter to react to
        /// changes.
        /// </summary>
        public bool EğilmeRijitliğiİhmal = false;
        /// <summary>
        /// Local axis 1 the meshed shells take; zero length leaves it to the mesh.
        /// </summary>
        public Vector3d LocalAxisXDir;
        /// <summary>
        /// When true, loads on shells of this section are passed on to the frames around them.
        /// </summary>
        public bool TransferShellLoadsToFrames;
        /// <summary>
        /// Id of the section, drawn from ActiveObjectCounter by the public constructors.
        /// </summary>
        private int _activeid;
        private static int ActiveObjectCounter;
        private string name;
        public string isim
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return name;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { name = value; }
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
            hMembrane = hBending = h;
            name = isim;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShellSection(double hmenbrane, double hbending, string isim)
        {
            // Takes the same id step as the single-thickness constructor, so both ways of building
            // a section draw from one sequence.
            _activeid = ActiveObjectCounter++;
            hMembrane = hmenbrane;
            hBending = hbending;
            name = isim;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShellSection CreateCopy()
        {
            return new ShellSection(hMembrane, hBending, name) { EğilmeRijitliğiİhmal = EğilmeRijitliğiİhmal, LocalAxisXDir = LocalAxisXDir, TransferShellLoadsToFrames = TransferShellLoadsToFrames };
        }
        #endregion

        /// <summary>
        /// A copy of the section, to mesh a surface of it with.
        /// </summary>
        public ShellSection(ShellSection kesit) : this(kesit.hMembrane, kesit.hBending, kesit.name)
        {
            NodeAdded = kesit.NodeAdded;
        }

        /// <summary>
        /// A surface of this section takes the nodes its mesh adds as its own.
        /// </summary>
        public bool NodeAdded;
    }
}

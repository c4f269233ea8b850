using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Numerics.LinearAlgebra;

namespace ZENTEZO.FiniteElements.Loads.ShellLoads
{
    /// <summary>
    /// Base for shell loads; each subclass must say how it is shared out over a shell group.
    /// </summary>
    public abstract class ShellLoad : LoadTek
    {
        internal ShellLoad() { }
       

        public ShellLoad(LoadCaseStatic pattern, LoadAddType addtype)
            : base(pattern, addtype)
       {
          
       }

        /// <summary>
        /// Called with a shell group; each subclass decides what it does with that group.
        /// </summary>
        internal abstract void SplitLoadToShells(SheelGroupBase shellgurup);

        /// <summary>
        /// Set once a harmonic load has been made from this load; the load then adds nothing by
        /// itself.
        /// </summary>
        public bool IsHarmonicCreated { get; set; }

        /// <summary>
        /// The shell load this load stands for on the element; itself unless set.
        /// </summary>
        public ShellLoad ASDShellLoad
        {
            get { return asdShellLoad ?? this; }
            set { asdShellLoad = value; }
        }
        private ShellLoad asdShellLoad;

        /// <summary>
        /// Turns a vector in the element's local axes into global axes with the element triad
        /// (rows = local axes): the transpose of the triad times the vector.
        /// </summary>
        public static Vector ToGlobalDirection(Vector local, Matrix triad)
        {
            return Matrix.Transpose(triad) * local;
        }

       
        /// <summary>
        /// Returns null unless a subclass overrides it.
        /// </summary>
        public override Load CreateCopy(double scale)
        {
            return null;
        }
    }

}

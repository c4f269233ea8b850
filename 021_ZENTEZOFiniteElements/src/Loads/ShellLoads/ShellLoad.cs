using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.LoadCases;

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
        /// Returns null unless a subclass overrides it.
        /// </summary>
        public override Load CreateCopy(double scale)
        {
            return null;
        }
    }

}

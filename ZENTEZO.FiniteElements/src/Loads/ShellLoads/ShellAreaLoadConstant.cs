/*
 * Shell area load that holds only a load direction beyond its load case and add type. It overrides
 * the ShellLoad hooks for splitting over a shell group, building a global vector and making a
 * scaled copy.
 */
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.ShellLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.FiniteElements.Loads;

namespace ZENTEZO.FiniteElements.Loads.ShellLoads
{
    public partial class ShellAreaLoadConstant : ShellLoad
    {


        /// <summary>
        /// Leaves the load case and add type unset; public callers use the other constructor.
        /// </summary>
        internal ShellAreaLoadConstant()
        {
         
        }
    

        public ShellAreaLoadConstant( LoadCaseStatic pattern, LoadAddType addtype)
            : base(pattern, addtype)
        {
          
        }
     
        /// <summary>
        /// Must be overridden because ShellLoad declares it abstract.
        /// </summary>
        internal override void SplitLoadToShells(SheelGroupBase shellgurup)
        {  

        
        
        }

      


        public YayılıLoadDirection Direction { get; set; }


        internal override ZENTEZO.Numerics.LinearAlgebra.Vector CalculateLoadGlobal(object parantobject)
        {
           
            return   null;
        }

        public override Load CreateCopy(double scale)
        {
            return null;
        }
    }

}

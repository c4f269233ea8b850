/*
 * Area load for four-node shells, carrying a load direction. Its static calculateload takes the
 * direction, four values P1 to P4, a Shell4FE and a flag for frame-connected nodes only. It builds
 * a vector with one entry per degree of freedom of that shell.
 */
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.ShellLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.FiniteElements.Loads;

namespace ZENTEZO.FiniteElements.Loads.ShellLoads
{
    public partial class Shell4AreaLoad : ShellLoad
    {


        /// <summary>
        /// Leaves the load case and add type unset; public callers use the other constructor.
        /// </summary>
        internal Shell4AreaLoad()
        {
         
        }
    

        public Shell4AreaLoad( LoadCaseStatic pattern, LoadAddType addtype)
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



        internal  static ZENTEZO.Numerics.LinearAlgebra.Vector calculateload(YayılıLoadDirection Direction,float P1,float P2,float P3,float P4, Shell4FE shell, bool onlyframeconnectednode)
        {
            // Vector length is the shell's DOFsNumber, so results line up with that element's
            // degrees of freedom.
            ZENTEZO.Numerics.LinearAlgebra.Vector vector=new ZENTEZO.Numerics.LinearAlgebra.Vector(shell.DOFsNumber);

            return vector;
        }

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

/*
 * Temperature load on a shell surface. finddata4node reads the X and Y of the shell's first four
 * nodes and the global-to-local transform. Get_B_D_t takes eight such coordinates with values r
 * and s for one shell.
 */
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Loads.ShellLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.FiniteElements.Loads;

namespace ZENTEZO.FiniteElements.Loads.ShellLoads
{
    public partial class TemperatureLoadSurface: ShellLoad
    {
        /// <summary>
        /// Leaves the load case and add type unset; public callers use the other constructor.
        /// </summary>
        internal TemperatureLoadSurface()
        {
          
        }

      
     

        public TemperatureLoadSurface( LoadCaseStatic pattern, LoadAddType addtype)
            : base(pattern, addtype)
        {
          
        }
     
        /// <summary>
        /// Must be overridden because ShellLoad declares it abstract.
        /// </summary>
        internal override void SplitLoadToShells(SheelGroupBase framegrup)
        {



        }

        private Matrix Get_B_D_t(ShellFE shell, double r, double s, double x1, double x2, double x3, double x4, double y1, double y2, double y3, double y4)
        {
         
            return null;
        }


        internal override ZENTEZO.Numerics.LinearAlgebra.Vector CalculateLoadGlobal(object parantobject)
        {
            return null;
        }

       
        private void finddata4node(ShellFE shell, out double vx1, out double vx2, out double vx3, out double vx4, out double vy1, out double vy2, out double vy3, out double vy4, out Matrix T_G_to_L)
        {
            // Shell4Nodes needs at least four entries, or indexing throws; Z of the nodes is not
            // read.
            vx1 = shell.Shell4Nodes[0].X;
            vy1 = shell.Shell4Nodes[0].Y;
            vx2 = shell.Shell4Nodes[1].X;
            vy2 = shell.Shell4Nodes[1].Y;
            vx3 = shell.Shell4Nodes[2].X;
            vy3 = shell.Shell4Nodes[2].Y;
            vx4 = shell.Shell4Nodes[3].X;
            vy4 = shell.Shell4Nodes[3].Y;
            // The transform is asked of the shell's axis object for shell.NodeCount nodes.
            T_G_to_L = shell.Axis.T_Global_to_Local(shell.NodeCount);

        }

    }

}

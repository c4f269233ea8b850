using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
namespace Doc.Tables
{
    /// <summary>
    /// One table row of support reaction forces and moments for a load case.
    /// </summary>
    public class LoadcaseReactions
    {
        private ZENTEZO.FiniteElements.Loads.LoadCases.LoadCase Loadcase;
        private string loadName;
        private double fx;
        private double fy;
        private double fz;
        private double rx;
        private double ry;
        private double rz;
        
        public string Load { get =>default; set => loadName = value; }
        public double Fx { get =>0; set => fx = value; }
        public double Fy { get =>0; set => fy = value; }
        public double Fz {get =>0; set => fz = value; }
        public double Rx { get =>0; set => rx = value; }
        public double Ry { get =>0; set => ry = value; }
        public double Rz { get =>0; set => rz = value; }

        /// <summary>
        /// load must not be null, because its Nodeloads array is read here.
        /// </summary>
        public LoadcaseReactions(FeStructure yapı, LoadCase load)
        {
           
            Loadcase = load;
            // Load holds the number of node loads as text, not the case name.
            Load = load.Nodeloads.Length.ToString();
            

        }

      
    }
}

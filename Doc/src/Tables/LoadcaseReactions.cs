/*
 * Builds one base reaction row for a load case by adding up the six reaction components of every
 * restrained node. Its public properties become the row's columns in Createdepremreport.
 */
using System.Linq;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
namespace Doc.Tables
{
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
        
        public string Load { get => loadName; set => loadName = value; }
        public double Fx { get => fx; set => fx = value; }
        public double Fy { get => fy; set => fy = value; }
        public double Fz {get => fz; set => fz = value; }
        public double Rx { get => rx; set => rx = value; }
        public double Ry { get => ry; set => ry = value; }
        public double Rz { get => rz; set => rz = value; }

        /// <summary>
        /// The case's support reactions summed over the restrained nodes of the analysed model
        /// (global axes).
        /// </summary>
        public LoadcaseReactions(FeStructure yapı, LoadCase load)
        {
           
            Loadcase = load;
            Load = load.Name;
            var total = new double[6];
            // Nodes with no restraint or a free restraint are skipped, so a model with no supports
            // gives all zeros.
            foreach (var node in yapı.Nodes.Where(n => n.Restraint != null && !n.Restraint.IsFree))
            {
                // The six entries are read in the order Fx, Fy, Fz, Rx, Ry, Rz: two supports with
                // Fz of 10 and 15 give Fz 25.
                var reaction = node.GetReactionForces(load);
                for (int i = 0; i < 6; i++)
                    total[i] += reaction[i];
            }
            Fx = total[0];
            Fy = total[1];
            Fz = total[2];
            Rx = total[3];
            Ry = total[4];
            Rz = total[5];
        }

      
    }
}

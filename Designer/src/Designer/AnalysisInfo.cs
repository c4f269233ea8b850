/*
 * Carries analysis output as plain public data: two double arrays and one double, which other code
 * fills and reads. The internal constructor lets only code in the same assembly create instances.
 */
using Designer;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;



using Designer.Steel.Connections;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Numerics;

using ZENTEZO.Structures.Connections.ConnectionParts;

namespace Designer
{
    public class AnalysisInfo 
    {
        public double[] Displacement;
        public double[] Forces;

        public double CastellatedBeam_DeltaMoment;
        internal AnalysisInfo()
        {



        }
    }
}

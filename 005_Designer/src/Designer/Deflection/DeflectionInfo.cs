using STA.LoadGenerators.Seismics.Codes.Irregularities;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;
using STA.Geometry;
using STA.Loads;
using STA.PostAnalysis.Transfers;
using ZENTEZO.Structures.TwoDimensionalElements;
using STA.Leakages;
using ZENTEZO.Numerics;
using Designer.API.Structto3BA;
using STA.Generals;
using STA.Loads.LoadCombinations;
using STA.Plates;
using Graphs;

namespace Designer.Deflection
{
    /// <summary>
    /// Holds deflection check data; it has no members.
    /// </summary>
    public class DeflectionInfo
    {
    }
}

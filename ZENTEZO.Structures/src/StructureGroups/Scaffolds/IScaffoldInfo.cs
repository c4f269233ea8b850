/*
 * Scaffold settings contract: float B, StepLength, IsNonUniformDistance and the flag Yondeğiştir.
 */
namespace ZENTEZO.Structures.StructureGroups.Scaffolds
{
   public interface IScaffoldInfo
    {
         float B { get; set; }
        bool IsNonUniformDistance { get; set; }

        bool Yondeğiştir { get; set; }
        double StepLength { get; set; }
    }
}

using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.Truses.TrussChordShapes;
using ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses;

namespace ZENTEZO.Structures.StructureGroups.Truses.TrussInnerShape
{
    /// <summary>
    /// sağ sol kabul eden çapraz makas
    /// </summary>
    public class VerticalSymetricDiagonal : TrussInnerShape
    {

        public override void CreateTrussPart()
        {
           
        }
    }

    /// <summary>
    /// Each inner shape implements CreateTrussPart. VerticalSymetricDiagonal is the shape every
    /// template in TrussManager uses.
    /// </summary>
    public abstract class TrussInnerShape
    {

        public abstract void CreateTrussPart();
    }
}

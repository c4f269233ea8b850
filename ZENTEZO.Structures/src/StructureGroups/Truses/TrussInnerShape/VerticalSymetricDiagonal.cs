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

    /// <summary>
    /// Inner shape of verticals and diagonals whose diagonals end on the chords with a beak
    /// plank: the chord ends are set back by its length.
    /// </summary>
    public class TrussVerticalDiagonalInnerShape : TrussInnerShape
    {
        public double ChordDiagonalBeakplank { get; set; }

        public override void CreateTrussPart()
        {
        }
    }
}


/*
 * Holds one mode setting, which starts as GetSolidMode.Solid.
 */
namespace ZENTEZO.Structures.Namings
{
    public class RebarSolidOption
    {
        public GetSolidMode SolidMode = GetSolidMode.Solid;
    }
}

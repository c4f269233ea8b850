/*
 * Exposes a parameterless static call for clearing design data, whose body does no work.
 */
namespace KesitHesap.AddIns.LoadsNew;

public static class Clear
{
    public static void ClearDesigData()
    {
    }
}

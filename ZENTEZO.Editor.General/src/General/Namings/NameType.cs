/*
 * Names the two naming categories: Steel is 0 and Concrete is 1.
 */
namespace ZENTEZO.Editor.General.Namings
{
    public enum NameType
    {
        Steel,
        Concrete
    }
}

namespace ZENTEZO.Editor.General.Namings
{
    /// <summary>
    /// Naming category for generated member names, split by material: steel or concrete.
    /// </summary>
    public enum NameType
    {
        Steel,
        Concrete
    }
}

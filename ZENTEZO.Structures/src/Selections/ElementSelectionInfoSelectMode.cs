namespace ZENTEZO.Structures.Selections
{
    /// <summary>
    /// How an element is selected within its group (the code names no value).
    /// </summary>
    public enum ElementSelectionInfoSelectMode
    {
    }
}

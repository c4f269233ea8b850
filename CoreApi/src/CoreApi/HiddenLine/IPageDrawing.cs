namespace CoreApi.HiddenLine
{
    /// <summary>
    /// A drawing page that shows model elements; it is told when one of its elements changes.
    /// </summary>
    public interface IPageDrawing
    {
        void ElementChanged();
    }
}

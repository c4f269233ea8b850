namespace CadDrawing
{
    /// <summary>
    /// Tells the views and editors that a property of a drawing or model object has changed.
    /// </summary>
    public static class StaStructureEvents
    {
        public delegate void StaStructurePropertyChangedDelegate(object sender, string propertyname, object value);
        public static event StaStructurePropertyChangedDelegate StaStructurePropertyChanged;

        public static void OnStaStructurePropertyChanged(object sender, string propertyname, object value)
        {
            StaStructurePropertyChanged?.Invoke(sender, propertyname, value);
        }
    }
}

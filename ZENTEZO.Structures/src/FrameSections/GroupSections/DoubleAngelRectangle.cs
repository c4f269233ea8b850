namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    /// <summary>
    /// Values of DoubleAngelRectangle as the code names them.
    /// </summary>
    public enum DoubleAngelRectangle
    {
        Angle,
        Rectangle,
    }
}

namespace ZENTEZO.Structures.DataBases
{
    /// <summary>
    /// Values of ArcelorSectionType as the code names them.
    /// </summary>
    public enum ArcelorSectionType
    {
        Pipe,
        SquarePipe,
        Rectangle,
        Flange,
        Tapper_Flange,
        Angle,
        Angle_Non,
        Channel,
        Tapper_Channel,
    }
}

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    /// <summary>
    /// Values of ChannelWideFlangeProp2 as the code names them.
    /// </summary>
    public enum ChannelWideFlangeProp2
    {
        WideFlange,
        Channel,
    }
}

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    /// <summary>
    /// Values of ChannelWideFlangeProp as the code names them.
    /// </summary>
    public enum ChannelWideFlangeProp
    {
        Wideflange,
        Channel,
    }
}

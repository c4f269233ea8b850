namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    /// <summary>
    /// Where a gusset between two plates docks; the code reads none of its members.
    /// </summary>
    public class GussetPlatePlateDock
    {
    }
}

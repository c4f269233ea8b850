
namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    // Values the callers of FoundationShearFrame set and read under these names.
    public partial class FoundationShearFrame
    {
    }
}


namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    // Values the callers of Cut set and read under these names.
    public partial class Cut
    {
    }
}

using System.ComponentModel;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    // Members the subclasses of PartGusset override (their overrides name them), declared here.
    public abstract partial class PartGusset
    {
    }
}

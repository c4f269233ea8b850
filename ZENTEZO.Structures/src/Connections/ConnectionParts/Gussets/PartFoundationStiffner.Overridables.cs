using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;
using System.ComponentModel;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    // Members the subclasses of PartFoundationStiffner override (their overrides name them), declared here.
    public abstract partial class PartFoundationStiffner
    {
    }
}

using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FemModels;
using System;
using System.Threading.Tasks;

namespace ZENTEZO.Structures.AutoConnections
{
    // Members the subclasses of AutoConnectionCreaterBase override (their overrides name them), declared here.
    public abstract partial class AutoConnectionCreaterBase
    {
        protected abstract DetailBase[] CreateDetailsInner(object[] objects);
    }
}

using CoreApi.AutoSaving;
using System.Linq;
using System.Windows.Media.Media3D;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Structures.Constarints
{
    // Members the subclasses of ConstarintsElementBase override (their overrides name them), declared here.
    public abstract partial class ConstarintsElementBase
    {
        public abstract bool IsAvaibleForConstaint();
    }
}

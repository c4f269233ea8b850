using System.Linq;

namespace ZENTEZO.Structures.Usermakros
{
    public partial class MacropropertyBase
    {
        /// <summary>
        /// The parameters of its container that this parameter depends on.
        /// </summary>
        public MacropropertyBase[] DependedProperties =>
            Container?.UserParameters.Where(d => d != this && IsDependedProperty(d)).ToArray() ?? new MacropropertyBase[0];
    }
}

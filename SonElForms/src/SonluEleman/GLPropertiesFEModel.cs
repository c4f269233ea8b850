using System.Collections;
using System.Linq;
using Genel;

namespace SonluEleman
{
    /// <summary>
    /// Sahnedeki sonlu eleman modelleri (GLProperties Genel'dedir, FEModel ise burada).
    /// </summary>
    internal static class GLPropertiesFEModel
    {
        /// <summary>
        /// Sahneye konan ilk FEModel; sahne bir model ya da modeller içeren bir liste olabilir,
        /// hiç model yoksa null.
        /// </summary>
        internal static FEModel firstFEModel(this GLProperties glp)
        {
            return glp.Scene as FEModel ?? (glp.Scene as IEnumerable)?.OfType<FEModel>().FirstOrDefault();
        }
    }
}

using System.Runtime.CompilerServices;
using CoreApi.AutoSaving;

namespace ZENTEZO.Structures.Connections.Connectors.Welds
{
    /// <summary>
    /// Base for strategies that give the weld section info. CreateCopy must return a separate
    /// finder.
    /// </summary>
    public abstract class WeldDirectionFinder :AutoSavable
    {
       

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected WeldDirectionFinder()
        {
            
        }

        public abstract WeldDirectionFinder CreateCopy();

        public abstract WeldSectionInfo FindSectionInfo(WeldSectionInfo[] infos);
    }
}

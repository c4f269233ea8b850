/*
 * Base for objects that choose a weld section. Each subclass implements copying and section
 * selection, and keeps its settings as named entries in Attributes through TryGetValue and
 * TrySetValue.
 */
using System.Runtime.CompilerServices;
using CoreApi.AutoSaving;

namespace ZENTEZO.Structures.Connections.Connectors.Welds
{
    public abstract class WeldDirectionFinder :AutoSavable
    {
       

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected WeldDirectionFinder()
        {
            
        }

        public abstract WeldDirectionFinder CreateCopy();

        public abstract WeldSectionInfo FindSectionInfo(WeldSectionInfo[] infos);

        /// <summary>
        /// The finder's value of the name (the default when not set; kept as its value when
        /// keepdefault).
        /// </summary>
        protected T TryGetValue<T>(string name, T defaultvalue, bool keepdefault)
        {
            // A stored value of another type, or a missing one, falls through to the default.
            if (Attributes.GetValue(name, null) is T value)
                return value;
            // With keepdefault, the default is written back, so later reads find it stored.
            if (keepdefault)
                Attributes.SetValue(name, defaultvalue);
            return defaultvalue;
        }

        protected void TrySetValue(string name, object value)
        {
            Attributes.SetValue(name, value);
        }
    }
}

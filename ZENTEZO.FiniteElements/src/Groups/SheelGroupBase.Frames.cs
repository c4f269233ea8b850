using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.FiniteElements.Groups
{
    public abstract partial class SheelGroupBase
    {
        /// <summary>
        /// The shell groups that make up the region of this group: the group itself.
        /// </summary>
        public IEnumerable<SheelGroupBase> MergeAllShellForRegion()
        {
            yield return this;
        }

        /// <summary>
        /// True when one of the given shells is an element of this group.
        /// </summary>
        public bool ContainsShell(IEnumerable shells)
        {
            var elements = GroupElements;
            return elements != null && shells.Cast<object>().Any(x => elements.Contains(x));
        }
    }
}

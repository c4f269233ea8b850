/*
 * Lets an element take loads and springs through IAssignable. Assign and Forget route each item by
 * its type and ignore any other item.
 */
using System;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Springs;

namespace ZENTEZO.FiniteElements
{
    public abstract partial class AssignableElement : IAssignable
    {
        void IAssignable.Assign(object item)
        {
            if (item is Load load)
                AddLoad(load);
            else if (item is Spring spring)
                AddSprings(spring);
        }

        bool IAssignable.Contains(object item)
        {
            var springs = Springs;
            // Only springs are looked up, so a Load, or an element whose Springs is null, gives
            // false.
            return item is Spring spring && springs != null && Array.IndexOf(springs, spring) >= 0;
        }

        void IAssignable.Forget(object item)
        {
            if (item is Load load)
                RemoveLoad(load);
            else if (item is Spring spring)
                RemoveSprings(spring);
        }
    }
}

/*
 * Abstract base for springs, inheriting auto-saving from AutoSavable.
 */
using CoreApi.AutoSaving;

namespace ZENTEZO.FiniteElements.Springs
{
    public abstract class Spring : AutoSavable
    {
    }
}

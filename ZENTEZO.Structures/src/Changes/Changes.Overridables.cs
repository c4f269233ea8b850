using CoreApi.AutoSaving;

namespace ZENTEZO.Structures.Changes
{
    // Members the subclasses of Changes override (their overrides name them), declared here.
    public abstract partial class Changes
    {
        public abstract bool IsChanged();

        public abstract void UpdateInfo();
    }
}

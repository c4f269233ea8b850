using CoreApi.AutoSaving;

namespace ZENTEZO.Structures.Changes
{
    /// <summary>
    /// Base for change records. UpdateInfo and IsChanged are overridden from AutoSavable.
    /// </summary>
    public abstract partial class Changes : AutoSavable { }
}

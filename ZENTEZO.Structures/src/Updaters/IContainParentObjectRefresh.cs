/*
 * Contract for objects that return a parent object to refresh and update themselves when required.
 */
namespace ZENTEZO.Structures.Updaters
{
    public interface IContainParentObjectRefresh
    {
        object GetParentRefreshObject();

        void UpdateIfRequired();
    }
}

namespace CoreApi.History.Attributies
{
    using System;

    /// <summary>
    /// Marks a member whose changes are not shown in the change history.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class HideInHistoryAttribute : Attribute
    {
    }
}

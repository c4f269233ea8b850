using System;

namespace ZENTEZO.Structures
{
    /// <summary>
    /// Marks a member that only the model's own code is meant to use (not the editors).
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class InternalUsedOnlyAttribute : Attribute
    {
    }
}

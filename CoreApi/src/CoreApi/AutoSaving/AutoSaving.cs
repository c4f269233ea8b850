namespace CoreApi.AutoSaving
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Auto saving switch and the folder auto saved data is written to.
    /// </summary>
    public static class AutoSaving
    {
        public static bool IsActive { get; set; } = true;

        /// <summary>
        /// Path prefix of the auto saved files (callers add their own ending).
        /// </summary>
        public static string säkpath { get; set; } = Path.Combine(Path.GetTempPath(), "ZENTEZO", "autosave");

        /// <summary>
        /// Types registered for auto saving, with the id each is saved under.
        /// </summary>
        internal static readonly Dictionary<Type, int> RegisteredTypes = new Dictionary<Type, int>();
    }

    /// <summary>
    /// Registers the type T for auto saving, once.
    /// </summary>
    public class AutoSavableRegistr<T>
    {
        public static AutoSavableRegistr<T> Instance { get; } = new AutoSavableRegistr<T>();

        private AutoSavableRegistr()
        {
        }

        /// <summary>
        /// A negative id is a fixed id; otherwise the type gets the next free one.
        /// </summary>
        public void RegisterToAutoSave(int id = 0)
        {
            lock (AutoSaving.RegisteredTypes)
            {
                if (AutoSaving.RegisteredTypes.ContainsKey(typeof(T)))
                {
                    return;
                }
                AutoSaving.RegisteredTypes.Add(typeof(T), id < 0 ? id : AutoSaving.RegisteredTypes.Count + 1);
            }
        }
    }

    public static class AutoSavingExtensions
    {
        /// <summary>
        /// Tells the listeners of the object that its saved state changed.
        /// </summary>
        public static void CaptureChanges(AutoSavable obje)
        {
            obje.StructureChanged?.Invoke(obje, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Marks a static method without parameters that AutoSavable.AutoSaveAndLoad.LoadAllAttributedMethods runs.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class AutoLoadedCommandAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a field or property that is saved with its object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class AutoSavedPropertyAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a member left out of the saved data.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class ExcludeFromAutoSaveVAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a member that is not saved.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class MemberNotSavedAttribute : Attribute
    {
    }
}

namespace CoreApi.AutoSaving
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Base of the objects that are saved with the model. Child objects saved with this one are
    /// kept in AutoSaves; values kept by name (GetAsFloat/SetValueFloat) are kept in Attributes.
    /// The model is saved and opened through ZENTEZO.Serialization's Saver, field by field.
    /// </summary>
    public abstract class AutoSavable : ZENTEZO.Serialization.Savable, ICloneable
    {
        protected AutoSavable()
            : this(AutoSaving.IsActive)
        {
        }

        protected AutoSavable(bool autosave)
        {
            IsAutoSaved = autosave;
        }

        /// <summary>
        /// False for objects made while auto saving was off; those are not counted as saved data.
        /// </summary>
        public bool IsAutoSaved { get; private set; }

        public AutoSavableAttributes Attributes { get; private set; } = new AutoSavableAttributes();

        protected List<AutoSavable> AutoSaves { get; private set; } = new List<AutoSavable>();

        public EventHandler StructureChanged;

        public EventHandler ConstarintChanged;

        /// <summary>
        /// Runs when the object has been made and added to the model.
        /// </summary>
        protected override void ObjectCreated()
        {
        }

        protected float GetAsFloat([CallerMemberName] string name = null)
        {
            return (float)Attributes.GetValue(name, 0f);
        }

        protected void SetValueFloat(float value, [CallerMemberName] string name = null)
        {
            var old = Attributes.GetValue(name, null);
            Attributes.SetValue(name, value);
            if (!(old is float f && f == value))
            {
                StructureChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Copies the object field by field; the copy gets its own AutoSaves list and Attributes,
        /// holding the same children and values.
        /// </summary>
        public virtual object Clone()
        {
            var copy = (AutoSavable)MemberwiseClone();
            copy.AutoSaves = new List<AutoSavable>(AutoSaves);
            copy.Attributes = Attributes.Copy();
            return copy;
        }

        /// <summary>
        /// Loading and saving steps shared by all auto saved objects.
        /// </summary>
        public static class AutoSaveAndLoad
        {
            private static bool loaded;

            /// <summary>
            /// Raised by OnForceSave; the host saves the model when it is raised.
            /// </summary>
            public static event EventHandler ForceSave;

            /// <summary>
            /// Runs once every static method marked with [AutoLoadedCommand] in the loaded
            /// assemblies (the databases fill themselves in these methods).
            /// </summary>
            public static void LoadAllAttributedMethods()
            {
                if (loaded)
                {
                    return;
                }
                loaded = true;
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic))
                {
                    Type[] types;
                    try
                    {
                        types = assembly.GetTypes();
                    }
                    catch (ReflectionTypeLoadException ex)
                    {
                        types = ex.Types.Where(t => t != null).ToArray();
                    }
                    foreach (var type in types)
                    {
                        MethodInfo[] methods;
                        try
                        {
                            methods = type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                        }
                        catch (TypeLoadException)
                        {
                            // A type this runtime cannot lay out (a window class under Mono) holds
                            // no command that can run here.
                            continue;
                        }
                        foreach (var method in methods)
                        {
                            bool attributed;
                            try
                            {
                                attributed = method.IsDefined(typeof(AutoLoadedCommandAttribute), false) && method.GetParameters().Length == 0 && !method.ContainsGenericParameters;
                            }
                            catch (System.IO.FileNotFoundException)
                            {
                                // The method's signature names an assembly this runtime lacks.
                                attributed = false;
                            }
                            if (attributed)
                            {
                                method.Invoke(null, null);
                            }
                        }
                    }
                }
            }

            public static void OnForceSave()
            {
                if (AutoSaving.IsActive)
                {
                    ForceSave?.Invoke(null, EventArgs.Empty);
                }
            }
        }
    }

    /// <summary>
    /// Values an auto saved object keeps by name.
    /// </summary>
    public class AutoSavableAttributes
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public object GetValue(string name, object defaultvalue)
        {
            return values.TryGetValue(name, out var value) ? value : defaultvalue;
        }

        public void SetValue(string name, object value)
        {
            values[name] = value;
        }

        internal AutoSavableAttributes Copy()
        {
            var copy = new AutoSavableAttributes();
            foreach (var item in values)
            {
                copy.values.Add(item.Key, item.Value);
            }
            return copy;
        }
    }
}

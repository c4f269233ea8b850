using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.UndoRedo
{
    /// <summary>
    /// A property of T that the undo manager records: its name, how to read it, the setter that
    /// stores a new value, and the setter undo and redo use to put a value back.
    /// </summary>
    public class UndoRedoProperty<T>
    {
        public string Name { get; internal set; }
        internal Func<T, object> Getter;
        internal Action<T, object> Setter;
        internal Action<T, object> UndoSetter;
    }

    /// <summary>
    /// One recorded change. Undo puts the old values back, Redo the new ones.
    /// </summary>
    public abstract class UndoRedoAction
    {
        public string Changedobjectinfo { get; protected set; }
        public string Changedpropertyinfo { get; protected set; }

        internal abstract void Undo(bool elementsisinerror);
        internal abstract void Redo(bool elementsisinerror);

        /// <summary>
        /// Drops what the action holds.
        /// </summary>
        internal virtual void Delete()
        {
        }

        /// <summary>
        /// Takes the current values of the given properties; the first Undo restores them (and
        /// keeps the values it replaced for Redo).
        /// </summary>
        public static UndoRedoAction Create<T>(T element, params UndoRedoProperty<T>[] properties)
        {
            return new UndoRedoSnapshotAction<T>(element, properties);
        }
    }

    internal class UndoRedoPropertyAction<T> : UndoRedoAction
    {
        readonly T element;
        readonly UndoRedoProperty<T> property;
        object oldvalue, newvalue;

        public UndoRedoPropertyAction(T element, UndoRedoProperty<T> property, object oldvalue, object newvalue)
        {
            this.element = element;
            this.property = property;
            this.oldvalue = oldvalue;
            this.newvalue = newvalue;
            Changedobjectinfo = element?.ToString();
            Changedpropertyinfo = property.Name;
        }

        internal override void Undo(bool elementsisinerror)
        {
            property.UndoSetter(element, oldvalue);
        }

        internal override void Redo(bool elementsisinerror)
        {
            property.UndoSetter(element, newvalue);
        }

        internal override void Delete()
        {
            oldvalue = newvalue = null;
        }
    }

    internal class UndoRedoSnapshotAction<T> : UndoRedoAction
    {
        readonly T element;
        readonly UndoRedoProperty<T>[] properties;
        object[] values;

        public UndoRedoSnapshotAction(T element, UndoRedoProperty<T>[] properties)
        {
            this.element = element;
            this.properties = properties;
            values = properties.Select(p => p.Getter(element)).ToArray();
            Changedobjectinfo = element?.ToString();
            Changedpropertyinfo = string.Join(", ", properties.Select(p => p.Name));
        }

        void swap()
        {
            var current = properties.Select(p => p.Getter(element)).ToArray();
            for (int i = 0; i < properties.Length; i++)
                properties[i].UndoSetter(element, values[i]);
            values = current;
        }

        internal override void Undo(bool elementsisinerror) => swap();

        internal override void Redo(bool elementsisinerror) => swap();

        internal override void Delete()
        {
            values = null;
        }
    }

    /// <summary>
    /// A field the owner writes itself: undo and redo write it back by property name.
    /// </summary>
    internal class UndoRedoNamedValueAction : UndoRedoAction
    {
        readonly object element;
        readonly string name;
        object oldvalue, newvalue;

        public UndoRedoNamedValueAction(object element, string name, object oldvalue, object newvalue)
        {
            this.element = element;
            this.name = name;
            this.oldvalue = oldvalue;
            this.newvalue = newvalue;
            Changedobjectinfo = element?.ToString();
            Changedpropertyinfo = name;
        }

        void set(object value)
        {
            element.GetType().GetProperty(name)?.SetValue(element, value);
        }

        internal override void Undo(bool elementsisinerror) => set(oldvalue);

        internal override void Redo(bool elementsisinerror) => set(newvalue);
    }

    public partial class UndoRedoManager
    {
        /// <summary>
        /// Registers a recorded property: getter reads it, setter stores a new value,
        /// undosetter puts a value back on undo/redo.
        /// </summary>
        public static UndoRedoProperty<T> Register<TV, T>(string name, Func<T, TV> getter, Action<T, TV> setter, Action<T, TV> undosetter)
        {
            return new UndoRedoProperty<T>
            {
                Name = name,
                Getter = element => getter(element),
                Setter = (element, value) => setter(element, (TV)value),
                UndoSetter = (element, value) => undosetter(element, (TV)value),
            };
        }

        /// <summary>
        /// Stores the value through the property's setter and records the change in the current
        /// group (not while an undo or redo is running).
        /// </summary>
        public static void ApplyProperty<T>(T element, UndoRedoProperty<T> property, object value)
        {
            var oldvalue = property.Getter(element);
            property.Setter(element, value);
            var manager = CurrentManager;
            if (manager != null && !manager.IsInUndoRedo)
                manager.AddAction(new UndoRedoPropertyAction<T>(element, property, oldvalue, value));
        }

        /// <summary>
        /// Records the change of a value its owner stores itself.
        /// </summary>
        public static void ApplyPropertyAction(object element, string name, object oldvalue, object newvalue)
        {
            var manager = CurrentManager;
            if (manager != null && !manager.IsInUndoRedo)
                manager.AddAction(new UndoRedoNamedValueAction(element, name, oldvalue, newvalue));
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ZENTEZO.Structures
{
    namespace Usermakros
    {
        /// <summary>
        /// A change of a property shown for one or more objects.
        /// </summary>
        public delegate void PropertyChangedDelegate(PropertyCahngedInfo info);

        // The reflection reads and writes behind MultiValueProperty.
        public partial class MultiValueProperty
        {
            /// <summary>
            /// Values are shown as the object gives them (no rounding or text forms).
            /// </summary>
            public bool UserdefaultValue;

            /// <summary>
            /// Number of objects the property is shown for.
            /// </summary>
            public int Count => parentobjects?.Length ?? 0;

            /// <summary>
            /// The object has a property (or field) of that name.
            /// </summary>
            static bool IsPropertyExist(object obj, string propertyname)
            {
                if (obj == null || propertyname == null) return false;
                var type = obj.GetType();
                return type.GetProperty(propertyname) != null || type.GetField(propertyname) != null;
            }

            /// <summary>
            /// Takes the property's type from the first object, and makes the objects the source the
            /// values are written to when no source was given.
            /// </summary>
            void setupdateparentlement()
            {
                PropertyType = parentobjects[0].GetType().GetProperty(PropertyName)?.PropertyType
                    ?? parentobjects[0].GetType().GetField(PropertyName)?.FieldType;
                if (Source == null)
                {
                    Source = new ObjectSourceProvider(parentobjects[0], parentobjects);
                }
            }

            /// <summary>
            /// The property's value on the i-th object (the indexed item where an index is set).
            /// </summary>
            object getSingleValue(int i)
            {
                var obj = parentobjects[i];
                var type = obj.GetType();
                var info = type.GetProperty(PropertyName);
                object value = info != null ? info.GetValue(obj, null) : type.GetField(PropertyName)?.GetValue(obj);
                if (IndexedPropertyIndex != null && value is IList list)
                {
                    return (int)IndexedPropertyIndex < list.Count ? list[(int)IndexedPropertyIndex] : null;
                }
                return value;
            }

            /// <summary>
            /// The property's value on every object.
            /// </summary>
            object[] GetallParentValues()
            {
                var values = new object[Count];
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = getSingleValue(i);
                }
                return values;
            }

            /// <summary>
            /// A value given by a converter: a number that is not one shows as empty.
            /// </summary>
            object nonevaluecase(double value)
            {
                return double.IsNaN(value) ? (object)string.Empty : value;
            }

            /// <summary>
            /// The values may be written: there are values for every object and they are of one kind.
            /// </summary>
            bool IsSame(object[] values)
            {
                return values != null && values.Length > 0 && IsSet(values);
            }

            /// <summary>
            /// The index of an indexed property lies within the list of the source's owner.
            /// </summary>
            bool IsIListBoundries()
            {
                var list = Source?.Owner?.GetType().GetProperty(PropertyName)?.GetValue(Source.Owner, null) as IList;
                return list != null && IndexedPropertyIndex != null && IndexedPropertyIndex >= 0 && IndexedPropertyIndex < list.Count;
            }

            /// <summary>
            /// After a write: the objects written are marked for update where they are model elements.
            /// </summary>
            void test(object[] parentobjects, object[] oldvalues)
            {
                if (!IsUpdateParentElements || parentobjects == null) return;
                foreach (var item in parentobjects.OfType<StructureBaseElement>().Distinct())
                {
                    item.CreateChanges();
                }
            }

            /// <summary>
            /// The property's value on every object, as the objects hold it.
            /// </summary>
            public object[] Values => GetallParentValues();

            /// <summary>
            /// The objects hold different values.
            /// </summary>
            public bool IsMulti => Values.Distinct().Count() > 1;

            public bool IsMultiValue => IsMulti;

            /// <summary>
            /// No object is shown.
            /// </summary>
            public bool IsEmpty => Count == 0;

            /// <summary>
            /// The first object's value as the type the caller reads.
            /// </summary>
            public T GetValue<T>()
            {
                return Count > 0 && getSingleValue(0) is T value ? value : default;
            }

            /// <summary>
            /// Writes the value to every object.
            /// </summary>
            public void SetValue(object value)
            {
                Value = value;
            }

            /// <summary>
            /// Raised after a value is written to the objects.
            /// </summary>
            public event PropertyChangedDelegate ValueChanged
            {
                add { PropertyChangedsingle += value; }
                remove { PropertyChangedsingle -= value; }
            }

            /// <summary>
            /// Text read as the property's type (a number in the current culture, or an enum name).
            /// </summary>
            bool TryConvertText(string text, out object value)
            {
                value = null;
                try
                {
                    var type = Nullable.GetUnderlyingType(PropertyType) ?? PropertyType;
                    value = type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, System.Globalization.CultureInfo.CurrentCulture);
                    return true;
                }
                catch (Exception e) when (e is FormatException || e is InvalidCastException || e is ArgumentException || e is OverflowException)
                {
                    return false;
                }
            }

            /// <summary>
            /// Drops this property's own handlers.
            /// </summary>
            public void ClearAllEvent()
            {
                listEventDelegate.Dispose();
                listEventDelegate = new System.ComponentModel.EventHandlerList();
                delegatesalls.Clear();
            }
        }

        /// <summary>
        /// The objects a property is shown for, and the one written to.
        /// </summary>
        public class ObjectSourceProvider
        {
            public ObjectSourceProvider(object owner, params object[] objects)
            {
                Owner = owner;
                objests = objects;
            }

            public object Owner { get; set; }

            public object[] objests { get; set; }

            public int Count => objests?.Length ?? 0;
        }

        /// <summary>
        /// Stands for values of several objects that cannot be compared.
        /// </summary>
        public class UnComparebleObject
        {
        }

        /// <summary>
        /// A value wrapped with its objects (a value that differs between the objects).
        /// </summary>
        public class object_wraber_val
        {
            public object Value;
        }

        /// <summary>
        /// An object whose property changes can be undone.
        /// </summary>
        public interface IUndoRedosupporterdd
        {
            Type EntityType { get; }

            bool CanModifierExistCurrent { get; }

            bool StateObjectCurrentlyPriorToModification { get; set; }

            object StateObject { get; set; }

            void PropertyChanged(string propertyname, object[] values);

            void SetShowtoUndo();

            object CurrnetModify();

            void ModifyshowtoUndo(object state, object[] oldvalues);
        }

        /// <summary>
        /// The undo history of property changes.
        /// </summary>
        public static class HundoRedo
        {
            /// <summary>
            /// One undoable change: the state after it and its description.
            /// </summary>
            public class Recordd
            {
                public object Redo;

                public string Info;
            }

            public static List<Recordd> Records { get; } = new List<Recordd>();

            /// <summary>
            /// The record being filled by the change in progress.
            /// </summary>
            public static Recordd CurrentRecordTemp_Undo;

            public static bool NewRecord;

            /// <summary>
            /// Changes that follow are grouped into one undo step.
            /// </summary>
            public static bool GroupUndoRedo { get; private set; }

            public static void CreateUndoAfterGropUndoRedo(bool group)
            {
                GroupUndoRedo = group;
            }

            /// <summary>
            /// The record in progress holds a state to keep.
            /// </summary>
            public static bool IstempRecordforundoExit()
            {
                return CurrentRecordTemp_Undo != null && CurrentRecordTemp_Undo.Redo != null;
            }

            public static bool tempRecordforundoExit(Recordd record)
            {
                return Records.Contains(record);
            }

            /// <summary>
            /// Puts the record in progress into the history.
            /// </summary>
            public static void InsertUndoobject()
            {
                if (CurrentRecordTemp_Undo != null) Records.Add(CurrentRecordTemp_Undo);
            }
        }

        /// <summary>
        /// Rounding of shown values.
        /// </summary>
        public static class unitconversion_val
        {
            public static Rounder rounder { get; } = new Rounder();

            public class Rounder
            {
                /// <summary>
                /// A float or double rounded to the digits; other values as they are.
                /// </summary>
                public object getrounded(object value, int digits)
                {
                    if (value is double d) return Math.Round(d, digits);
                    if (value is float f) return (float)Math.Round(f, digits);
                    return value;
                }
            }
        }

        /// <summary>
        /// Values as the user sees them.
        /// </summary>
        public static class User
        {
            public static string ToStringValue(object value)
            {
                return value?.ToString();
            }
        }

        /// <summary>
        /// The property sets whose handlers are cleared with MultiValueProperty's.
        /// </summary>
        public static class allationmodvars
        {
            public static event Action Clearing;

            public static void ClearAllEvents()
            {
                Clearing?.Invoke();
                Clearing = null;
            }
        }
    }

    /// <summary>
    /// A colour of the program's palette.
    /// </summary>
    public class ZENTEZOColor
    {
        public System.Drawing.Color Color;
    }

    /// <summary>
    /// A face colour with its edge colour.
    /// </summary>
    public class ColorCombination
    {
        public System.Drawing.Color Color;

        public System.Drawing.Color EdgeColor;
    }

    /// <summary>
    /// The supports of a frame array shown in the property editor.
    /// </summary>
    public class Frame_Support_objects
    {
        /// <summary>
        /// One support: indexof 1 is a frame support, any other a step support.
        /// </summary>
        public class Frame_Support_object
        {
            public int indexof;
        }
    }

    /// <summary>
    /// A horizontal bracing of a frame array shown in the property editor.
    /// </summary>
    public class HorizantolBracing
    {
    }

    namespace FrameArray
    {
        /// <summary>
        /// The property view of a frame array: which of its parts is shown.
        /// </summary>
        public class Frame_ArrayShowProperties
        {
            /// <summary>
            /// The part whose properties are shown.
            /// </summary>
            public object ShownObject { get; private set; }

            public void CallShowPropertytoFrame_Support(Frame_Support_objects.Frame_Support_object support)
            {
                ShownObject = support;
            }

            public void CallShowPropertytoStep_Support(Frame_Support_objects.Frame_Support_object support)
            {
                ShownObject = support;
            }

            public void CalltoShowProperties_HorizantolBracing(HorizantolBracing bracing)
            {
                ShownObject = bracing;
            }
        }
    }
}

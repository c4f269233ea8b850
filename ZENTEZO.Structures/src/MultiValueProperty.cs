/*
 * Lets one named property of several objects be read and edited as a single value, and reports
 * each edit through events and the undo history. Every constructor records the name and the
 * objects (given directly, taken from another property or taken from an ObjectSourceProvider) and
 * adds the instance to a static list. FireValueChangedEventForAllActiveProperty and ClearAllEvents
 * walk that list. Reading Value normalizes getSingleValue(0) by type. Writing it coerces the
 * input, fills one entry per object and passes them to setvalues, on a worker task while setasync
 * is true. setvalues writes each object by reflection, keeps HundoRedo records, then raises the
 * static, finish, single and binding events in turn.
 */
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Structures.Converter;
using ZENTEZO.Structures.Loads;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using System.Threading.Tasks;
using System.Windows;

namespace ZENTEZO.Structures
{
    namespace Usermakros
    {

        public partial class MultiValueProperty : INotifyPropertyChanged
        {
            /// <summary>
            /// Keys into listEventDelegate for the per-instance changed and changing events; the
            /// EventHandlerList indexer returns one combined delegate for all handlers added under
            /// the same key.
            /// </summary>
            private static readonly Object propertychangedsinglekey = new object();
            private static readonly Object propertychangingsinglekey = new object();

            /// <summary>
            /// Keys into the static listEventDelegatesstatics for the changed and finish events
            /// shared by all instances.
            /// </summary>
            private static readonly Object propertychangedkey = new object();
            private static readonly Object propertychangedfinishkey = new object();

            /// <summary>
            /// Key for the static changing event; AddPropertyChangingEvent and the
            /// PropertyChangingEvent accessors both register under it.
            /// </summary>
            private static readonly Object propertychangingkey = new object();
            /// <summary>
            /// Shared by every instance; ClearAllEvents disposes it and puts a fresh list in its
            /// place, which drops every static handler at once.
            /// </summary>
            protected static EventHandlerList listEventDelegatesstatics = new EventHandlerList();

            /// <summary>
            /// Holds only this instance's PropertyChangedsingle and PropertyChangingsingle
            /// handlers.
            /// </summary>
            protected EventHandlerList listEventDelegate = new EventHandlerList();

            /// <summary>
            /// The context of the thread the property was made on.
            /// </summary>
            readonly System.Threading.SynchronizationContext createdcontext = System.Threading.SynchronizationContext.Current;

            /// <summary>
            /// Each add and remove accessor mirrors its handler here, so these lists track the same
            /// delegates as the EventHandlerLists.
            /// </summary>
            private static List<Delegate> delegatesallstsatic = new List<Delegate>();
            private List<Delegate> delegatesalls = new List<Delegate>();

            /// <summary>
            /// bu deger true olusa user parametre popunu acar ve parametre ismini ve degerini gosterir
            /// </summary>
            public bool UseForUserParameter = false;
            /// <summary>
            /// When true and an undo supporter exists, setvalues first calls
            /// HundoRedo.CreateUndoAfterGropUndoRedo(true) before writing.
            /// </summary>
            public bool ForceUndoRedo = false;
            public bool AutoRemoveEvents = false;
            /// <summary>
            /// Set by BeginParenObjectForRefresh and cleared by EndParenObjectForRefresh; while
            /// non-null it widens the result of GetParentObjectForRefresh for every instance that
            /// has no ParentObjectForRefresh of its own.
            /// </summary>
            static Object[] generalpartensforrefresh = null;
            ObjectSourceProvider sourceprovider;


            /// <summary>
            /// Every constructed instance is appended here before its property check, so an
            /// instance whose property is missing is still listed; ClearAllEvents empties it.
            /// </summary>
            private static List<MultiValueProperty> createdobjectsall = new List<MultiValueProperty>();
            /// <summary>
            /// bu deger datagrid kullanım için yapılıtr
            /// </summary>
            public Object Tag;
            /// <summary>
            /// When non-null, setvalues treats the reflected property as an IList and writes the
            /// element at this index instead of replacing the property itself.
            /// </summary>
            public int? IndexedPropertyIndex;

            /// <summary>
            /// temptype valueleri uzerinden hesapralma yapılıacağı için . geri doondururu 
            /// </summary>
            Type PropertyType;

            /// <summary>
            /// Optionally clears each listed instance's own handlers, then calls
            /// allationmodvars.ClearAllEvents, replaces the static handler list and forgets every
            /// listed instance.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ClearAllEvents(bool isclearlocalevents)
            {
                if (isclearlocalevents)
                {
                    foreach (var item in createdobjectsall)
                    {
                        item.ClearAllEvent();
                    }

                }
                allationmodvars.ClearAllEvents();
                // Disposing drops every static handler; a new list is created so later Add calls
                // and the Raise methods keep working.
                listEventDelegatesstatics.Dispose();
                listEventDelegatesstatics = new EventHandlerList();

                // The list is emptied whether or not isclearlocalevents is true, so instances
                // created before this call are no longer reached by the static walks.
                createdobjectsall.Clear();

            }

            object[] parentobjects;
            string propertyname;
            object[] parentobjectsforrefresh;
            /// <summary>
            /// Passed to the unit rounder by roundvalue whenever Value returns a double or float.
            /// </summary>
            public int rounding;

            /// <summary>
            /// Per-instance events: each add also records the handler in delegatesalls, and each
            /// remove takes it out of both places.
            /// </summary>
            public event PropertyChangedDelegate PropertyChangedsingle
            {
                add
                {
                    delegatesalls.Add(value);
                    listEventDelegate.AddHandler(propertychangedsinglekey, value);
                }
                remove
                {
                    listEventDelegate.RemoveHandler(propertychangedsinglekey, value);
                    delegatesalls.Remove(value);
                }
            }

            public event PropertyChangedDelegate PropertyChangingsingle
            {
                add
                {
                    delegatesalls.Add(value);
                    listEventDelegate.AddHandler(propertychangingsinglekey, value);

                }
                remove
                {
                    listEventDelegate.RemoveHandler(propertychangingsinglekey, value);
                    delegatesalls.Remove(value);
                }
            }
            /// <summary>
            /// These static methods register and unregister exactly as the add and remove accessors
            /// of PropertyChangingEvent and PropertyChangedEvent below do.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void AddPropertyChangingEvent(PropertyChangedDelegate delega)
            {

                delegatesallstsatic.Add(delega);
                listEventDelegatesstatics.AddHandler(propertychangingkey, delega);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void RemovePropertyChangingEvent(PropertyChangedDelegate delega)
            {

                listEventDelegatesstatics.RemoveHandler(propertychangingkey, delega);
                delegatesallstsatic.Remove(delega);

            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void AddPropertyChangedEvent(PropertyChangedDelegate delega)
            {

                delegatesallstsatic.Add(delega);
                listEventDelegatesstatics.AddHandler(propertychangedkey, delega);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void RemovePropertyChangedEvent(PropertyChangedDelegate delega)
            {

                listEventDelegatesstatics.RemoveHandler(propertychangedkey, delega);
                delegatesallstsatic.Remove(delega);

            }

            /// <summary>
            /// Static events shared by every instance; a handler added here runs for a change made
            /// through any MultiValueProperty.
            /// </summary>
            public static event PropertyChangedDelegate PropertyChangingEvent
            {
                add
                {
                    delegatesallstsatic.Add(value);
                    listEventDelegatesstatics.AddHandler(propertychangingkey, value);

                }
                remove
                {
                    listEventDelegatesstatics.RemoveHandler(propertychangingkey, value);
                    delegatesallstsatic.Remove(value);
                }
            }

            public static event PropertyChangedDelegate PropertyChangedEvent
            {
                add
                {
                    delegatesallstsatic.Add(value);
                    listEventDelegatesstatics.AddHandler(propertychangedkey, value);
                }
                remove
                {
                    listEventDelegatesstatics.RemoveHandler(propertychangedkey, value);
                    delegatesallstsatic.Remove(value);
                }
            }

            /// <summary>
            /// Raised once per setvalues call, after the per-object PropertyChanged calls and
            /// before the per-instance single event.
            /// </summary>
            public static event PropertyChangedDelegate PropertyChangedFinish
            {
                add
                {
                    delegatesallstsatic.Add(value);
                    listEventDelegatesstatics.AddHandler(propertychangedfinishkey, value);

                }
                remove
                {
                    listEventDelegatesstatics.RemoveHandler(propertychangedfinishkey, value);
                    delegatesallstsatic.Remove(value);
                }
            }

            /// <summary>
            /// True only while setvalues runs its write loop and undo bookkeeping; being static, it
            /// is shared by all instances and threads.
            /// </summary>
            static bool inprogress = false;

            /// <summary>
            /// When true, writes through Value run on a thread-pool task, so the setter returns
            /// before the objects change.
            /// </summary>
            static public bool setasync = true;

            bool withvalue;
            bool isupdateparentlements;
            public bool IsEnableUndoRedo;

            /// <summary>
            /// bi coook abuyuk eleman değişikliklerinde ilgil elemanların update edilmesi gerekitiğinde kullanılır
            /// </summary>
            /// <param name="parentsforrefresh"></param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void BeginParenObjectForRefresh(Object[] parentsforrefresh)
            {
                // A null argument leaves the shared set unchanged. The first array is stored as
                // is, and later ones are merged with Union, which keeps each object once: {A,B}
                // then {B,C} gives {A,B,C}.
                if (parentsforrefresh != null)
                {
                    if (generalpartensforrefresh == null)
                    {
                        generalpartensforrefresh = parentsforrefresh;
                    }
                    else
                    {
                        generalpartensforrefresh = generalpartensforrefresh.Union(parentsforrefresh).ToArray();
                    }


                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void EndParenObjectForRefresh()
            {

                // Drops every object added since any earlier Begin call; there is no nesting
                // count, so one End call undoes all of them.
                generalpartensforrefresh = null;
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="parentobjects">muiltievalues elemanın teuslunda bulunan elemanlardır property bu elemannlarlar arasından bşriyle degişttirilid</param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public MultiValueProperty(string propertyname, params object[] parentobjects)
            {

                // The array is kept by reference, not copied, so later changes to the caller's
                // array show through ParentObject.
                this.ParentObject = parentobjects;

                PropertyName = propertyname;

                // Registered before the check below, so the instance is listed even when the
                // property is missing.
                createdobjectsall.Add(this);
                // parentobjects[0] needs at least one object; when IsPropertyExist fails, the
                // constructor returns early and setupdateparentlement is not run.
                if (!IsPropertyExist(parentobjects[0], this.PropertyName))
                {
                    return;
                }

                this.setupdateparentlement();

            }

            /// <summary>
            /// Showproperty nin elmanın alnıp myultivalu olşturultuğu durumda vya bir maroroplugin meyveye geldiginde oluşan
            /// obejelerde kullanılmaktdır.
            /// </summary>
            /// <param name="property"></param>
            /// <param name="propertyname"></param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public MultiValueProperty(string propertyname, MultiValueProperty property)
            {
                // Shares the other property's Source and parent object array rather than copying
                // them.
                this.Source = (ObjectSourceProvider)property.Source;
                this.parentobjects = property.ParentObject;
                PropertyName = propertyname;

                createdobjectsall.Add(this);
                // The check reads the other property's first object, so that property must hold at
                // least one.
                if (!IsPropertyExist(property.parentobjects[0], this.PropertyName))
                {
                    return;
                }

                this.setupdateparentlement();

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public MultiValueProperty(string propertyname, ObjectSourceProvider source)
            {
                this.Source = (ObjectSourceProvider)source;
                // The parent objects are the provider's objests array itself, so this instance and
                // Source see the same objects.
                this.parentobjects = source.objests;

                PropertyName = propertyname;

                createdobjectsall.Add(this);
                if (!IsPropertyExist(this.parentobjects[0], this.PropertyName))
                {
                    return;
                }
                this.setupdateparentlement();

            }
            /// <summary>
            /// Assigned only by the constructors taking an ObjectSourceProvider or another
            /// MultiValueProperty.
            /// </summary>
            public ObjectSourceProvider Source { get; private set; }
            /// <summary>
            /// Calls SetPropertyValues with each registered instance's ParentObject array, skipping
            /// instances whose ParentObject is null; each call runs setvalues synchronously and
            /// raises its events.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void FireValueChangedEventForAllActiveProperty()
            {


                foreach (var item in createdobjectsall)
                {

                    if (item.ParentObject != null)
                    {
                        {

                            item.SetPropertyValues(item.ParentObject);


                        }

                    }
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public MultiValueProperty(string propertyname, bool issettablenullvalue, params object[] parentobjects)
            {
                // Stores the caller's array in the field directly and also sets
                // IsSettableNullValue, which controls the padding done by getvalues.
                this.parentobjects = parentobjects;
                PropertyName = propertyname;
                IsSettableNullValue = issettablenullvalue;

                createdobjectsall.Add(this);
                if (!IsPropertyExist(parentobjects[0], this.PropertyName))
                {
                    return;
                }
                this.setupdateparentlement();

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public MultiValueProperty(string propertyname, bool issettablenullvalue, int? indexedpropertyindex, params object[] parentobjects)
            {
                this.parentobjects = parentobjects;
                PropertyName = propertyname;
                IsSettableNullValue = issettablenullvalue;
                // A non-null index makes setvalues write one element of an IList-typed property.
                IndexedPropertyIndex = indexedpropertyindex;

                createdobjectsall.Add(this);
                if (!IsPropertyExist(parentobjects[0], this.PropertyName))
                {
                    return;
                }

                this.setupdateparentlement();

            }

            /// <summary>
            /// An explicit ParentObjectForRefresh wins. Otherwise ParentObject is returned, merged
            /// by Union with the objects from BeginParenObjectForRefresh when any are active, so an
            /// object in both appears once.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Object[] GetParentObjectForRefresh()
            {
                Object[] values = null;
                if (ParentObjectForRefresh == null)
                {
                    if (generalpartensforrefresh == null)
                    {
                        values = ParentObject;
                    }
                    else
                    {
                        values = ParentObject.Union(generalpartensforrefresh).ToArray();
                    }


                }
                else
                {
                    values = ParentObjectForRefresh;

                }
                return values;
            }
            /// <summary>
            /// Same test as the overload below, with the first value discarded.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool IsValuesSingleType()
            {
                return this.IsValuesSingleType(out var firstvalue);
            }
            /// <summary>
            /// firstvalue is always null on return. A Value that is null or an UnComparebleObject
            /// gives false, and a Value that isn't an object_wraber_val gives true. Otherwise every
            /// getvalues entry's type is compared with the first entry's.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool IsValuesSingleType(out Object firstvalue)
            {
                firstvalue = null;
                if (this.Value == null || this.Value.GetType() == typeof(UnComparebleObject))
                {
                    return false;
                }
                if (!(this.Value is Usermakros.object_wraber_val))
                {
                    return true;
                }
                object[] values = getvalues();


                // getvalues must return at least one non-null entry here, or values[0] throws.
                var firsttype = values[0].GetType();
                var issecced = true;


                // Break makes the ParallelLoopResult report IsCompleted as false, so one mismatch
                // is enough: types double, double, int give false.
                var paralel = Parallel.For(1, values.Length, (i, opt) =>
                {

                    if (firsttype != values[i].GetType())
                    {
                        issecced = false;
                        opt.Break();
                    }
                }
                );

                if (paralel.IsCompleted)
                {
                    return issecced;
                }
                return false;


            }
            /// <summary>
            /// Returns whether every value matches tip, either exactly or, when isassingable is
            /// true, through IsAssignableFrom. A Value that is null or an UnComparebleObject gives
            /// false. A Value that isn't an object_wraber_val gives true without checking tip.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool IsValuesSingleType(Type tip, bool isassingable)
            {

                if (this.Value == null || this.Value.GetType() == typeof(UnComparebleObject))
                {
                    return false;
                }
                if (!(this.Value is Usermakros.object_wraber_val))
                {
                    return true;
                }

                object[] values = getvalues();


                // The loop runs to Source.Count rather than values.Length, so it relies on
                // getvalues returning at least Source.Count entries; a break on any mismatch
                // leaves IsCompleted false.
                var paralel = Parallel.For(0, Source.Count, (i, opt) =>
                {
                    if (isassingable)
                    {
                        if (!tip.IsAssignableFrom(values[i].GetType()))
                        {
                            opt.Break();
                        }
                    }
                    else
                    {
                        if (values[i].GetType() != tip)
                        {
                            opt.Break();
                        }
                    }



                });

                return paralel.IsCompleted;

            }

            /// <summary>
            /// Only the first constructor assigns through the private setter; the other
            /// constructors write the field directly.
            /// </summary>
            public object[] ParentObject
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return parentobjects; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                private set { parentobjects = value; }
            }

            public string PropertyName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return propertyname; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { propertyname = value; }
            }

            /// <summary>
            /// When set, it replaces the computed list in GetParentObjectForRefresh and is copied
            /// into every PropertyCahngedInfo that setvalues raises.
            /// </summary>
            public object[] ParentObjectForRefresh
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return parentobjectsforrefresh; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { parentobjectsforrefresh = value; }
            }

            /// <summary>
            /// datagrid kullanmaı için
            /// </summary>
            /// <param name="objects"></param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetPropertyValues(object[] objects)
            {
                // Goes to setvalues directly, so unlike the Value setter it skips the type
                // coercion, the IsSame check and the worker task.
                withvalue = true;

                setvalues(objects);

            }

            /// <summary>
            /// Hands the value and the rounding field to the unit rounder; if that throws for any
            /// reason, the value is returned unchanged.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            object roundvalue(object obje)
            {
                try
                {

                    return unitconversion_val.rounder.getrounded(obje, this.rounding);

                }
                catch (Exception)
                {
                    return obje;
                }

            }


            /// <summary>
            /// The getter starts from getSingleValue(0) and shapes it by type; the setter converts
            /// and coerces the input before it is written to every object.
            /// </summary>
            public object Value
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {


                    object v = getSingleValue(0);

                    // With UserdefaultValue set, a UnitConverter owner gets its value through
                    // nonevaluecase as a double, and doubles or floats are rounded; anything else
                    // is returned as is.
                    if (UserdefaultValue)
                    {

                        if (this.Source != null && this.Source.Owner is UnitConverter)
                        {
                            return this.nonevaluecase(Convert.ToDouble(v));
                        }
                        if (v is Double || v is Single || v is float)
                        {
                            return this.roundvalue(v);
                        }
                        return v;

                    }
                    else
                    {
                        // Without UserdefaultValue, booleans, strings and colors pass through,
                        // doubles and floats are rounded, and longs and ints keep their own type;
                        // every other value is turned into text by User.ToStringValue.
                        if (v is bool || v is string || v is ZENTEZOColor || v is ColorCombination)
                        {
                            return v;
                        }
                        else if (v is double)
                        {
                            return this.roundvalue(v);

                        }
                        else if (v is long)
                        {
                            return Convert.ToInt64(v);
                        }
                        else if (v is int)
                        {
                            return Convert.ToInt32(v);
                        }
                        else if (v is float)
                        {
                            return this.roundvalue(v); ;
                        }
                        else
                        {

                            return User.ToStringValue(v);;
                        }

                    }
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {

                    // Text typed into a box is read as the property's own type first.
                    if (value is string text && PropertyType != null && PropertyType != typeof(string) && PropertyType != typeof(object))
                    {
                        if (!TryConvertText(text, out value)) return;
                    }
                    // Coercion compares against the current Value's type. An int 3 set while Value
                    // shows 2.5 is written as the double 3.0 rather than as an int. The same holds
                    // for int to float, double to float and long to double.
                    if (value != null && this.Value != null)
                    {
                        var gettype = this.Value.GetType();
                        var settype = value.GetType();
                        if (gettype != settype)
                        {
                            if (gettype == typeof(double) && settype == typeof(int))
                            {
                                var newval = Convert.ToInt32(value);
                                this.SetPropertyValue((double)newval);
                                return;
                            }
                            else if (gettype == typeof(float) && settype == typeof(int))
                            {
                                var newval = Convert.ToInt32(value);
                                this.SetPropertyValue((float)newval);
                                return;
                            }
                            else if (gettype == typeof(float) && settype == typeof(double))
                            {
                                // Convert.ToSingle narrows the double, so precision beyond float
                                // is lost; 0.1 becomes about 0.100000001.
                                var newval = Convert.ToSingle((double)value);
                                this.SetPropertyValue((float)newval);
                                return;
                            }
                            else if (gettype == typeof(double) && settype == typeof(long))
                            {
                                var newval = Convert.ToDouble(value);
                                this.SetPropertyValue((double)newval);
                                return;
                            }
                        }
                    }


                    // Values of matching type, null values and other type pairs are passed on
                    // unchanged.
                    SetPropertyValue(value);
                }
            }

            /// <summary>
            /// Builds an array with one slot per Source object, all holding the same value; only
            /// the first Count slots are filled, and the rest stay null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void SetPropertyValue(object value)
            {

                object[] values = new object[this.Source.Count];
                for (int i = 0; i < this.Count; i++)
                {
                    values[i] = value;
                }
                SetPropertyValue(values);
            }
            /// <summary>
            /// As async void this can't be awaited. With setasync true, the caller returns once the
            /// task starts and setvalues runs on a thread-pool thread, which is why
            /// RaisePropertyChangedSingle may switch back to the creating thread's context.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            async private void SetPropertyValue(object[] values)
            {
                if (setasync)
                {
                    await Task.Run(() =>
                    {
                        this.SetPropertyValue_inner(values);
                    });
                    return;
                }

                this.SetPropertyValue_inner(values);
            }
            /// <summary>
            /// Writes only when IsSame accepts the values; otherwise the call has no effect and
            /// raises nothing.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void SetPropertyValue_inner(object[] values)
            {
                if (IsSame(values))
                {
                    this.setvalues(values);
                }


            }
            /// <summary>
            /// Signals bindings that Value changed; handlers attached through
            /// INotifyPropertyChanged land in the private PropertyChanged event raised here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void RaisePropertyChanged_forbinding()
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));

            }

            /// <summary>
            /// The EventHandlerList indexer returns the combined delegate for the key, and
            /// DynamicInvoke runs each handler in turn with info on the calling thread; an
            /// exception inside a handler comes out wrapped in a TargetInvocationException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void RaisePropertyChanged(PropertyCahngedInfo info)
            {
                Delegate onehandler = listEventDelegatesstatics[propertychangedkey];
                if (onehandler != null)
                {
                    onehandler.DynamicInvoke(info);
                }


            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void RaisePropertyChangedSingle(PropertyCahngedInfo info)
            {
                // createdcontext is null for an instance built on a thread without a context, such
                // as a thread-pool thread, and then handlers run on the calling thread; Send
                // blocks until they finish.
                Delegate onehandler = listEventDelegate[propertychangedsinglekey];
                if (onehandler != null)
                {
                    // A write made on a worker thread reports back on the thread the property was
                    // made on (an editor's), so that its handlers may touch their controls.
                    if (createdcontext != null && System.Threading.SynchronizationContext.Current != createdcontext)
                        createdcontext.Send(o => onehandler.DynamicInvoke(info), null);
                    else
                        onehandler.DynamicInvoke(info);
                }
            }
            /// <summary>
            /// Unlike the changed case, this runs on the calling thread without any context switch.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void RaisePropertyChangingSingle(PropertyCahngedInfo info)
            {
                Delegate onehandler = listEventDelegate[propertychangingsinglekey];
                if (onehandler != null)
                {
                    onehandler.DynamicInvoke(info);
                }


            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void RaisePropertyChangedfinish(PropertyCahngedInfo info)
            {
                Delegate one = listEventDelegatesstatics[propertychangedfinishkey];
                if (one != null)
                {
                    one.DynamicInvoke(info);
                }

            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void RaisePropertyChanging(PropertyCahngedInfo info)
            {
                Delegate onehandler = listEventDelegatesstatics[propertychangingkey];
                if (onehandler != null)
                {
                    onehandler.DynamicInvoke(info);
                }


            }




            /// <summary>
            /// Reads every object's value through GetallParentValues. While IsSettableNullValue is
            /// true, each entry that doesn't match the first value's kind is replaced with a
            /// default.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public object[] getvalues()
            {

                var values = GetallParentValues();
                if (this.IsSettableNullValue)
                {


                    var firstval = values[0];
                    // For a numeric first value, any entry that IsNumericType rejects becomes the
                    // int 0: {2.5, null, "x"} turns into {2.5, 0, 0}, while a string "7" is kept.
                    if (firstval is double || firstval is int || firstval is float || firstval is long)
                    {
                        for (int i = 0; i < values.Length; i++)
                        {
                            if (!IsNumericType(values[i]))
                            {
                                values[i] = 0;
                            }
                        }
                    }
                    else if (firstval is bool)
                    {
                        for (int i = 0; i < values.Length; i++)
                        {
                            if (!(values[i] is bool))
                            {
                                values[i] = false;
                            }
                        }
                    }
                    else if (firstval is string)
                    {
                        for (int i = 0; i < values.Length; i++)
                        {
                            if (!(values[i] is string))
                            {
                                values[i] = "";
                            }
                        }
                    }
                    else
                    {
                        // For any other first value, null included, each entry that is the same
                        // instance as the first (the first itself too) is replaced by a new
                        // UnComparebleObject.
                        for (int i = 0; i < values.Length; i++)
                        {
                            if (object.ReferenceEquals(values[i], firstval))
                            {
                                values[i] = new UnComparebleObject();
                            }
                        }
                    }



                }

                return values;
            }

            /// <summary>
            /// valeus arrayinin  birererlemanlarlı null null degeri alıp almadıgını kotnrol eder.
            /// </summary>
            /// <param name="values"></param>
            /// <returns></returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private bool IsSet(object[] values)
            {
                // values[0] must exist. Only numeric, bool and string first values impose a check,
                // so any other first value, or a single entry, gives true. A numeric string such
                // as "4" passes the numeric check because IsNumericType parses text.
                var firstval = values[0];

                for (int i = 1; i < values.Length; i++)
                {
                    if (firstval is double || firstval is int || firstval is float || firstval is long)
                    {

                        if (!IsNumericType(values[i]))
                        {
                            return false;
                        }
                    }
                    else if (firstval is bool)
                    {
                        if (!(values[i] is bool))
                        {
                            return false;
                        }
                    }
                    else if (firstval is string)
                    {
                        if (!(values[i] is string))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }

            /// <summary>
            /// Defaults to true, so getvalues pads mismatched entries unless a constructor passes
            /// false.
            /// </summary>
            public bool IsSettableNullValue { get; set; } = true;

            public bool IsUpdateParentElements
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return isupdateparentlements; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { isupdateparentlements = value; }
            }

            /// 
            /// <summary>
            /// bu method direk olarak kullanılmaz.
            /// </summary>
            /// <param name="objevalue"></param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void setvalues(object[] objevalue, bool createundoredo = true)
            {

                string unredoname = this.PropertyName;

                IUndoRedosupporterdd undo;
                // The undo supporter comes from Source.Owner when a Source exists, otherwise from
                // the first parent object. It is null when that object doesn't implement
                // IUndoRedosupporterdd, and then every undo step below is skipped.
                if (this.Source == null)
                {
                    undo = (parentobjects[0] as IUndoRedosupporterdd);


                }
                else
                {
                    undo = (this.Source.Owner as IUndoRedosupporterdd);

                }




                if (undo != null)
                {
                    // The supporter is told of the new values before any object is written.
                    undo.PropertyChanged(this.PropertyName, objevalue);
                    if (ForceUndoRedo)
                    {
                        HundoRedo.CreateUndoAfterGropUndoRedo(true);
                        unredoname = (Source.Owner as IUndoRedosupporterdd).EntityType.Name + " " + unredoname + " Change";
                    }

                }






                object[] values = objevalue;

                string property = this.PropertyName;



                // Cleared again only after the write loop, the undo bookkeeping and the test call
                // have run.
                MultiValueProperty.inprogress = true;

                // This is the ParentObject array itself, not a copy, so the assignments to
                // parentobjectstut[i] below write into ParentObject.
                Object[] parentobjectstut = this.ParentObject;



                // bu degishme geri alınamaz
                if (createundoredo)
                {
                    if (undo != null)
                    {


                        // When the supporter can record now, a fresh temporary record is opened,
                        // SetShowtoUndo is called and NewRecord is set; otherwise the supporter is
                        // only marked as being prior to modification.
                        if (undo.CanModifierExistCurrent)
                        {


                            HundoRedo.CurrentRecordTemp_Undo = new Usermakros.HundoRedo.Recordd();
                            undo.SetShowtoUndo();
                            HundoRedo.NewRecord = true;
                        }
                        else
                        {
                            undo.StateObjectCurrentlyPriorToModification = true;
                        }

                    }

                }
                // For PointLoad and LineLoad, the owner is cast to StLoad and its load case name
                // is printed, before the writes and again after them; any other owner under these
                // names makes the cast throw.
                if (this.PropertyName == "PointLoad" || this.PropertyName == "LineLoad")
                {
                    LoadCase l = (LoadCase)((StLoad)this.Source.Owner).LoadCase;
                    Console.WriteLine(l.Name);
                }
                // Collects each object's value before it is overwritten; the undo step and test
                // receive these as the old values.
                Object[] proprtyindex = new Object[this.Source.Count];
                for (int i = 0; i < this.Source.Count; i++)
                {

                    // Each pass writes the i-th object of the source.
                    var target = this.Source.objests[i];
                    // The property is looked up on each object's runtime type, so objects of
                    // different classes work as long as each has a public property with this name;
                    // objects without one are skipped and keep a null old value.
                    PropertyInfo info = target.GetType().GetProperty(property);
                    if (info == null)
                    {
                        continue;
                    }

                    if (this.IndexedPropertyIndex == null)
                    {
                        proprtyindex[i] = info.GetValue(target, null);
                        var obje = proprtyindex[i];
                        if (obje != null && obje.GetType() == typeof(double))
                        {


                            // A double is overwritten only if rounding it to 15 decimals leaves it
                            // unchanged. An old 0.1 is written over. An old 0.30000000000000004
                            // rounds to 0.3, differs, and that object is skipped with no event.
                            var rounded = Math.Round((double)obje, 15);
                            if (obje.Equals(rounded))
                            {
                                info.SetValue(target, values[i], null);
                                parentobjectstut[i] = target;
                                // Raised once per written object with the full arrays, so three
                                // objects give three static PropertyChanged calls; OldValue is
                                // read after the write.
                                Usermakros.MultiValueProperty.RaisePropertyChanged(new Usermakros.PropertyCahngedInfo(this) { ParentObjects = parentobjectstut, NewValues = values, OldValue = this.getvalues(), PropertyName = this.PropertyName, ParentObjectForRefresh = this.ParentObjectForRefresh });

                            }
                        }
                        else
                        {
                            info.SetValue(target, values[i], null);
                            parentobjectstut[i] = target;
                            Usermakros.MultiValueProperty.RaisePropertyChanged(new Usermakros.PropertyCahngedInfo(this) { ParentObjects = parentobjectstut, NewValues = values, OldValue = this.getvalues(), PropertyName = this.PropertyName, ParentObjectForRefresh = this.ParentObjectForRefresh });
                        }


                    }
                    else
                    {





                        // The indexed property must return an IList. When IsIListBoundries returns
                        // true, the element at IndexedPropertyIndex is read as the old value and
                        // replaced, under the same 15-decimal rule for doubles.
                        IList firstobject = ((IList)info.GetValue(target, null));




                        if (IsIListBoundries())
                        {
                            proprtyindex[i] = firstobject[(int)IndexedPropertyIndex];
                            var obje = proprtyindex[i];
                            if (obje != null && obje.GetType() == typeof(double))
                            {


                                var rounded = Math.Round((double)obje, 15);
                                if (obje.Equals(rounded))
                                {
                                    firstobject[(int)IndexedPropertyIndex] = values[i];
                                    parentobjectstut[i] = target;
                                    Usermakros.MultiValueProperty.RaisePropertyChanged(new Usermakros.PropertyCahngedInfo(this) { ParentObjects = parentobjectstut, NewValues = values, OldValue = this.getvalues(), PropertyName = this.PropertyName, ParentObjectForRefresh = this.ParentObjectForRefresh });

                                }
                            }
                            else
                            {
                                firstobject[(int)IndexedPropertyIndex] = values[i];
                                parentobjectstut[i] = target;
                                Usermakros.MultiValueProperty.RaisePropertyChanged(new Usermakros.PropertyCahngedInfo(this) { ParentObjects = parentobjectstut, NewValues = values, OldValue = this.getvalues(), PropertyName = this.PropertyName, ParentObjectForRefresh = this.ParentObjectForRefresh });
                            }
                        }


                    }





                }



                // Closes the record opened above: the supporter's CurrnetModify result becomes the
                // redo data. When IstempRecordforundoExit is true, that data and the old values go
                // to ModifyshowtoUndo, and the record is named after the property and inserted.
                // The temporary record and flags are reset either way.
                if (undo != null)
                {
                    if (HundoRedo.CurrentRecordTemp_Undo != null)
                    {

                        HundoRedo.CurrentRecordTemp_Undo.Redo = undo.CurrnetModify();


                        if (HundoRedo.IstempRecordforundoExit())
                        {
                            undo.ModifyshowtoUndo(HundoRedo.CurrentRecordTemp_Undo.Redo, proprtyindex);
                            HundoRedo.CurrentRecordTemp_Undo.Info = property + " Property Change";
                            HundoRedo.InsertUndoobject();
                            undo.StateObject = HundoRedo.CurrentRecordTemp_Undo.Redo;
                        }
                        else
                        {
                            if (HundoRedo.tempRecordforundoExit(HundoRedo.CurrentRecordTemp_Undo))
                            {
                            }

                        }
                        HundoRedo.CurrentRecordTemp_Undo = null;
                        undo.StateObjectCurrentlyPriorToModification = false;
                        HundoRedo.NewRecord = false;
                    }
                }
                if (this.PropertyName == "PointLoad" || this.PropertyName == "LineLoad")
                {
                    LoadCase l = (LoadCase)((StLoad)this.Source.Owner).LoadCase;
                    Console.WriteLine(l.Name);
                }


                test(parentobjectstut, proprtyindex);

                //bu method sadece mutipleproperty yapısı içinde nesnernin onemli elamnlarındaki değişkenlikleri eğer bir alanına girdirsek
                //farklı bir class ın ürünü ise bu farklı bı class ın ürnü olmasını saglar.Mesela eleman bir kesit illişki içinde ise bu önemli değilse atanacak


                MultiValueProperty.inprogress = false;

                // One info object feeds the finish, single and binding notifications, which fire
                // in that order after inprogress is cleared.
                Usermakros.PropertyCahngedInfo info_f = new Usermakros.PropertyCahngedInfo(this) { ParentObjects = parentobjectstut, NewValues = values, OldValue = this.getvalues(), PropertyName = this.PropertyName, ParentObjectForRefresh = this.ParentObjectForRefresh };
                RaisePropertyChangedfinish(info_f);
                RaisePropertyChangedSingle(info_f);
                RaisePropertyChanged_forbinding();


                // For a support object owner, the first parent object, cast to
                // FrameArray.Frame_ArrayShowProperties, is called with that owner; an indexof of 1
                // picks the frame support call, and any other value picks the step support call.
                // Horizontal bracing owners get their own call on the same object.
                if (this.Source.Owner is Frame_Support_objects.Frame_Support_object)
                {
                    var v = this.Source.Owner as Frame_Support_objects.Frame_Support_object;

                    if (v.indexof == 1)
                    {
                        ((FrameArray.Frame_ArrayShowProperties)this.ParentObject[0]).CallShowPropertytoFrame_Support(v);
                    }
                    else
                    {
                        ((FrameArray.Frame_ArrayShowProperties)this.ParentObject[0]).CallShowPropertytoStep_Support(v);
                    }



                }
                else if (this.Source.Owner is HorizantolBracing)
                {
                    ((FrameArray.Frame_ArrayShowProperties)this.ParentObject[0]).CalltoShowProperties_HorizantolBracing((HorizantolBracing)this.Source.Owner);
                }

            }
            /// <summary>
            /// Same parallel type check as IsValuesSingleType: true when every entry has the first
            /// entry's exact runtime type; values[0] must be non-null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private bool FindSame(object[] values)
            {

                var firsttype = values[0].GetType();


                var paralel = Parallel.For(1, values.Length, (i, opt) =>
                {

                    if (firsttype != values[i].GetType())
                    {
                        opt.Break();
                    }

                }
                );

                return paralel.IsCompleted;
            }














            /// <summary>
            /// With isnumeric, two ints count as equal when they differ by less than 4, so 10 and
            /// 13 match but 10 and 14 don't. An int, float or double first value goes to its typed
            /// overload. Every other case, a long included, falls back to Equals, which needs obje1
            /// to be non-null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private bool IsSameobjct(Object obje1, Object obje2, bool isnumeric)
            {
                if (isnumeric)
                {
                    if (obje1 is int && obje2 is int)
                    {
                        return Math.Abs((int)obje1 - (int)obje2) < 4;


                    }

                    else if (obje1 is int)
                    {
                        return IsSameobjct((int)obje1, obje2);
                    }
                    else if (obje1 is float)
                    {
                        return IsSameobjct((float)obje1, obje2);
                    }
                    else if (obje1 is double)
                    {
                        return IsSameobjct((double)obje1, obje2);
                    }
                }

                return obje1.Equals(obje2);
            }

            /// <summary>
            /// Converts the second value to double and applies the same tolerance of less than 4,
            /// so 10 and 13.5 match.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private bool IsSameobjct(int obje1, Object obje2)
            {
                if (Math.Abs(obje1 - Convert.ToDouble(obje2)) < 4)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            /// <summary>
            /// A float difference smaller than float.Epsilon can only be zero, so this is an exact
            /// comparison after obje2 is converted to float.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private bool IsSameobjct(float obje1, Object obje2)
            {
                if (Math.Abs(obje1 - Convert.ToSingle(obje2)) < float.Epsilon)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            /// <summary>
            /// Likewise, a difference below double.Epsilon can only be zero, so this is an exact
            /// comparison after obje2 is converted to double.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private bool IsSameobjct(double obje1, Object obje2)
            {
                if (Math.Abs(obje1 - Convert.ToDouble(obje2)) < double.Epsilon)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            public delegate bool IsSameValueDelagate(MultiValueProperty muiti);
            public event IsSameValueDelagate IsSameValueEvent;

            /// <summary>
            /// Outside code subscribes only through the explicit INotifyPropertyChanged
            /// implementation below.
            /// </summary>
            private event PropertyChangedEventHandler PropertyChanged;

            event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
            {
                add { PropertyChanged += value; }
                remove { PropertyChanged -= value; }
            }

            /// <summary>
            /// Tests by formatting the value as text and parsing it with Double.TryParse in the
            /// current culture, so 7, 2.5 and the string "12" count as numeric, while null and
            /// "abc" don't.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static bool IsNumericType(Object o)
            {
                return o != null && Double.TryParse(o.ToString(), out _);
            }
        }








        /// <summary>
        /// Passed to every change handler; it carries the property, the objects involved, the old
        /// and new values, the property name and the refresh objects.
        /// </summary>
        public class PropertyCahngedInfo
        {
            MultiValueProperty property;

            object[] parentobjects;
            object[] oldvalue;

            object[] newvalues;

            string propertyname;

            object[] parentobjectsforrefresh;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public PropertyCahngedInfo(MultiValueProperty property)
            {

                this.Property = property;
            }
            public MultiValueProperty Property
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return property; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { property = value; }
            }
            /// <summary>
            /// parent element nesneleriin listesi. Aynı propertyden değişiklik yapılıyor. 
            /// </summary>
            public object[] ParentObjects
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return parentobjects; }


                [MethodImpl(MethodImplOptions.NoInlining)]
                set { parentobjects = value; }
            }

            /// <summary>
            /// Eski değer
            /// </summary>
            public object[] OldValue
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return oldvalue; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { oldvalue = value; }
            }
            /// <summary>
            /// yeni değer
            /// </summary>
            public object[] NewValues
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return newvalues; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { newvalues = value; }
            }

            /// <summary>
            /// Hangi Proeprty Olduguna bakılabilir,Empty string değer youksa bütün propertiylers göre bir işlem yapılıyora demektir
            /// </summary>
            public string PropertyName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return propertyname; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { propertyname = value; }
            }
            /// <summary>
            /// multivaluproeprtiyde referans olarak gosterlien nesnelerir parentobje ile arasındaki bağlantyı kurar. Böylece Alan ve Frame arrayın diğer
            /// elemanlarıda refresh eder.
            /// </summary>
            public object[] ParentObjectForRefresh
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return parentobjectsforrefresh; }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set { parentobjectsforrefresh = value; }
            }
            /// <summary>
            /// Allocates count entries only when NewValues is null, then copies the first count
            /// values; an existing shorter array or a shorter values array throws. When NewValues
            /// came from setvalues it is the writer's own array, so the copy writes into it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void setNewvalues(object[] values, int count)
            {
                if (this.NewValues == null)
                {
                    this.NewValues = new object[count];
                }

                for (int i = 0; i < count; i++)
                {
                    this.NewValues[i] = values[i];
                }
            }
        }


    }
}

namespace ZENTEZO.Structures.Tools.CopyOperations
{
    using ZENTEZO.Structures.Connections;
    using ZENTEZO.Structures.StructureElements;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Threading.Tasks;

    /// <summary>
    /// The copy of an item's properties to other items as one undoable step: Redo copies, Undo
    /// puts back what each target held before.
    /// </summary>
    public class CopyProperty : UndoRedo.UndoRedoAction
    {
        readonly object source;
        readonly object[] targets;
        MemoryStream[] before;

        public CopyProperty(object sourceobjects, object[] targetobjects)
        {
            source = sourceobjects;
            targets = targetobjects;
            Changedobjectinfo = source?.ToString();
            Changedpropertyinfo = "Copy Property";
        }

        public void Redo()
        {
            before = targets.Select(t => { ElementpropertyCopier.CreateCopyStream(t, out _, out var copy); return copy; }).ToArray();
            ElementpropertyCopier.CreateCopyStream(source, out var main, out var copystream);
            ElementpropertyCopier.Copypropertyinnerwithstream(main, copystream, true, targets);
        }

        internal override void Redo(bool elementsisinerror) => Redo();

        internal override void Undo(bool elementsisinerror)
        {
            for (int i = 0; i < targets.Length; i++)
            {
                before[i].Seek(0, SeekOrigin.Begin);
                ElementpropertyCopier.Copypropertyinnerwithstream(before[i], before[i], true, targets[i]);
            }
        }
    }

    /// <summary>
    /// This class is used to copy selective properties of an item to another
    /// </summary> 
    public class ElementpropertyCopier
    {
        /// <summary>
        /// Copies the properties of a selected item to either a single selected element or a group of similar elements. 
        /// The copy stream determines which properties will be copied to different elements.
        /// For example, if all properties of the item need to be copied to a group of elements, a simple <c>SelectedObject.Clone()</c> can be used. 
        /// If specific properties like CrossSection need to be copied to other elements, the copy stream will be used.
        /// </summary>
        /// <param name="sourceobjects">Copy source</param>
        public static void Copyproperty(object sourceobjects, object[] targetobjects, bool addundoredo)
        {
            if (addundoredo == true)
            {
                CopyProperty p = new CopyProperty(sourceobjects, targetobjects);
                UndoRedo.UndoRedoManager.CurrentManager?.AddAction(p); 
                p.Redo();
            } 
            else
            {
                Copypropertyinner(sourceobjects, targetobjects);
            }
        }

        private static void Copypropertyinner(object sourceobjects, object[] targetobjects)
        {
            if (sourceobjects is StructureElement e)
            {
                var s1 = System.DateTime.Now;
                var streamsteel = ElementpropertyCopier.CreatElementPropertyStream(e);
                var s2 = System.DateTime.Now;
                // Cast throws InvalidCastException if a target is not a StructureElement.
                ElementpropertyCopier.CopyElementProperty(streamsteel, targetobjects.Cast<StructureElement>().ToArray());
                streamsteel.Dispose();
                var s3 = System.DateTime.Now;
                Console.Write("E: " + (s2 - s1).TotalSeconds + "-" + (s3 - s2).TotalSeconds + "\n");
            }

            else if (sourceobjects is object[] els)
            {
                var s1 = System.DateTime.Now;
                // Only the first element of the array is used as the source; the rest are ignored.
                var streamsteel = ElementpropertyCopier.CreatElementPropertyStream(els[0] as StructureElement);
                var s2 = System.DateTime.Now;
                ElementpropertyCopier.CopyElementProperty(streamsteel, targetobjects.Cast<StructureElement>().ToArray());
                var s3 = System.DateTime.Now;
                Console.Write("E: " + (s2 - s1).TotalSeconds + "-" + (s3 - s2).TotalSeconds + "\n");
            }

            else if (sourceobjects is DetailBase detail)
            {
                var s1 = System.DateTime.Now;

                // First every member element of the source detail receives the properties of its
                // first member. Then the detail itself is copied to the targets.
                ElementpropertyCopier.getdetailelements(detail, out var onlystructure, out var onlydetail, out var onlydetailnotanalysis, out var all);

                // all[0] throws when the detail has no structures, slaves or slavesnotanalysis
                // outside the overlaps removed by getdetailelements.
                var basestream = ElementpropertyCopier.CreatElementPropertyStream(all[0]);
                var s2 = System.DateTime.Now;
                ElementpropertyCopier.CopyElementProperty(basestream, all.Skip(1).ToArray());
                var s3 = System.DateTime.Now;
                var streamsource = ElementpropertyCopier.CreatDetailPropertyStream(detail);
                var s4 = System.DateTime.Now;
                ElementpropertyCopier.CopyDetailProperty(streamsource, targetobjects.Cast<DetailBase>().ToArray());
                var s5 = System.DateTime.Now;
                streamsource.Dispose();
                Console.WriteLine("E: " + (s2 - s1).TotalSeconds + "-" + (s3 - s2).TotalSeconds + "-" + (s4 - s3).TotalSeconds + "-" + (s5 - s4).TotalSeconds + "\n");


            }
            else if (sourceobjects is ZENTEZO.Structures.StructureGroups.StructureGroup group)
            {

                ElementpropertyCopier.CreateGroupPropertyStream(group, out System.IO.MemoryStream streammain, out System.IO.MemoryStream streamcopy);
                // Only the first target group receives the copy, and FirstOrDefault gives null
                // when there are no targets.
                ElementpropertyCopier.CopyGroupProperty(streammain, streamcopy, targetobjects.Cast<ZENTEZO.Structures.StructureGroups.StructureGroup>().FirstOrDefault());
                streamcopy.Dispose();
                streammain.Dispose();

            }
        }

        /// <summary>
        /// targetobjects[0] chooses the branch for all targets, so the targets must be of one kind.
        /// An empty params array throws IndexOutOfRange.
        /// </summary>
        internal static void Copypropertyinnerwithstream(System.IO.MemoryStream main, System.IO.MemoryStream copy, bool disposestream, params object[] targetobjects)
        {
            if (targetobjects[0] is StructureElement)
            {
                ElementpropertyCopier.CopyElementProperty(copy, targetobjects.Cast<StructureElement>().ToArray());
            }

            else if (targetobjects[0] is object[] els)
            {
                ElementpropertyCopier.CopyElementProperty(copy, targetobjects.Cast<StructureElement>().ToArray());
            }

            else if (targetobjects[0] is DetailBase)
            {
                ElementpropertyCopier.CopyDetailProperty(copy, targetobjects.Cast<DetailBase>().ToArray());

                // copy is disposed only in the DetailBase branch and only when disposestream is
                // true. In every other branch the caller keeps ownership of the streams.
                if(disposestream == true)
                {
                    copy.Dispose();
                } 
            }
            else if (targetobjects[0] is ZENTEZO.Structures.StructureGroups.StructureGroup group)
            {
                ElementpropertyCopier.CopyGroupProperty(main, copy, targetobjects.Cast<ZENTEZO.Structures.StructureGroups.StructureGroup>().FirstOrDefault()); 
            }
        }
        /// <summary>
        /// main is set only for groups; every other source leaves it null. For a detail, copy holds
        /// the serialized detail alone and basestream is not returned.
        /// </summary>
        internal static void CreateCopyStream(object sourceobjects, out System.IO.MemoryStream main, out System.IO.MemoryStream copy)
        {
            main = null;
            copy = null;
            if (sourceobjects is StructureElement e)
            {
                copy = ElementpropertyCopier.CreatElementPropertyStream(e);

            }

            else if (sourceobjects is object[] els)
            {
                copy = ElementpropertyCopier.CreatElementPropertyStream(els[0] as StructureElement);
            }

            else if (sourceobjects is DetailBase detail)
            {
                ElementpropertyCopier.getdetailelements(detail, out var onlystructure, out var onlydetail, out var onlydetailnotanalysis, out var all);

                var basestream = ElementpropertyCopier.CreatElementPropertyStream(all[0]);

                copy = ElementpropertyCopier.CreatDetailPropertyStream(detail);

            }
            else if (sourceobjects is ZENTEZO.Structures.StructureGroups.StructureGroup group)
            {

                ElementpropertyCopier.CreateGroupPropertyStream(group, out main, out copy); 
            }
        } 

        /// <summary>
        /// Splits the members of a detail by role and ordering. onlystructure holds structures that
        /// are not slaves, onlydetail holds slaves that are not structures, and
        /// onlydetailnotanalysis holds slavesnotanalysis entries that are not slaves. all joins
        /// them in that order. CopyDetailProperty pairs elements by these positions.
        /// </summary>
        private static void getdetailelements(DetailBase detail, out StructureElement[] onlystructure, out StructureElement[] onlydetail, out StructureElement[] onlydetailnotanalysis, out StructureElement[] all)
        {
            onlystructure = detail.structures.Where(t => detail.slaves.Contains(t) == false).ToArray();
            onlydetail = detail.slaves.Where(t => detail.structures.Contains(t) == false).ToArray();
            onlydetailnotanalysis = detail.slavesnotanalysis.Where(t => detail.slaves.Contains(t) == false).ToArray();
            all = onlystructure.Concat(onlydetail).Concat(onlydetailnotanalysis).ToArray();
        }

        /// <summary>
        /// The detail's settings (its values and its parts', not the members it joins) written by
        /// the detail settings saver, as the main window's "Save settings" writes them.
        /// </summary>
        private static MemoryStream CreatDetailPropertyStream(DetailBase maindetail)
        {
            System.IO.MemoryStream ms1 = new MemoryStream();
            Saving.Dets.DetailSettingSavercs.SaveDetailsSettings(new[] { maindetail }, new Saving.StringDataWriter(ms1));
            return new MemoryStream(ms1.ToArray());
        }

        private static void CopyDetailProperty(MemoryStream stream, params DetailBase[] otherdetails)
        {
            // The saved settings go onto each target of the source's type, laid out again on the
            // target's own members (DetailSettingSavercs.ReadDetailsSettings).
            var datas = new StreamReader(stream).ReadToEnd().Split(new[] { Saving.StringDataWriter.GroupDataSeperatorString }, StringSplitOptions.None);
            stream.Seek(0, SeekOrigin.Begin);
            foreach (DetailBase element in otherdetails)
                Saving.Dets.DetailSettingSavercs.ReadDetailsSettings(datas, element);
        }


        /// <summary>
        /// The element written field by field by the model's Saver (BinaryFormatter reads every
        /// method of the element's types, and those that name WPF types stop it under Mono);
        /// reading the stream back gives a copy apart from the model.
        /// </summary>
        private static System.IO.MemoryStream CreatElementPropertyStream(StructureElement maindetail)
        {
            System.IO.MemoryStream ms1 = new MemoryStream();
            new ZENTEZO.Serialization.Saver(ms1, new ZENTEZO.Serialization.DataBaseObjeWriter[0]).SaveObjectGraphBinary(maindetail);
            ms1.Seek(0, SeekOrigin.Begin);
            return ms1;
        }

        /// <summary>
        /// The kinds of value an element's properties are copied with: what the member editor
        /// edits (section, material, end releases, supports, design parameters). The element's
        /// place (its ends, offsets and axes), ids, loads and links to other elements stay its own.
        /// </summary>
        static readonly Type[] copiedkinds = { typeof(ZENTEZO.Structures.FrameSections.SectionContainer), typeof(SectionDesigner.AnalysisSection), typeof(ZENTEZO.Structures.Materials.MaterialBase),
            typeof(ZENTEZO.FiniteElements.FrameEndRelease), typeof(ZENTEZO.FiniteElements.NodeRestraint), typeof(ZENTEZO.Structures.StructureElements.Frames.FrameDesignParemeters) };

        /// <summary>
        /// The element's writable properties of the copied kinds, listed type by type (listing them
        /// all at once loads the WPF types some of them name, which Mono lacks); the section
        /// containers last, so that a section set after them does not take their place.
        /// </summary>
        static System.Reflection.PropertyInfo[] CopiedProperties(Type type, Func<Type, bool> copied = null, Type root = null)
        {
            var properties = new List<System.Reflection.PropertyInfo>();
            for (var t = type; t != (root ?? typeof(object)); t = t.BaseType)
                foreach (var p in t.GetProperties(System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
                {
                    try
                    {
                        if (p.GetSetMethod() != null && p.GetGetMethod() != null && p.GetIndexParameters().Length == 0 && (copied ?? (k => copiedkinds.Any(c => c.IsAssignableFrom(k))))(p.PropertyType))
                            properties.Add(p);
                    }
                    catch (FileNotFoundException)
                    {
                    }
                }
            return properties.OrderBy(p => typeof(ZENTEZO.Structures.FrameSections.SectionContainer).IsAssignableFrom(p.PropertyType)).ToArray();
        }
        private static void CopyElementProperty(MemoryStream stream, StructureElement[] otherdetails)
        {
            //object init with streamheres
            var c1 = new ZENTEZO.Serialization.Saver(stream, new ZENTEZO.Serialization.DataBaseObjeWriter[0]).OpenObjectGraphBinary()[0] as StructureElement;

            stream.Seek(0, SeekOrigin.Begin);
            var properties = CopiedProperties(c1.GetType());
            // Each target takes the values of a clone of its own (read one after another), so no
            // two targets share a section or material object.
            var bytes = stream.ToArray();
            var clones = otherdetails.Distinct().ToDictionary(t => t, t => new ZENTEZO.Serialization.Saver(new MemoryStream(bytes), new ZENTEZO.Serialization.DataBaseObjeWriter[0]).OpenObjectGraphBinary()[0] as StructureElement);

            // Targets are handled concurrently. ChangeReferenceCopy writes into each target's own
            // fields, and each target's clone is only read.
            Parallel.ForEach(otherdetails, (element) =>
            {
                StructureElement other = element as StructureElement;
                var clone = clones[element];

                var s3 = System.DateTime.Now;

                #region Create Data table for chaning
                var s1 = System.DateTime.Now;
                // The map is always empty, so only references to the clone itself are replaced.
                Dictionary<StructureElement, StructureElement> dic = new Dictionary<StructureElement, StructureElement>();
                var s2 = System.DateTime.Now;
                #endregion

                #region Step 1: Take From Streams
                // A property the target's type does not have (a beam's own, onto a column) is left.
                foreach (var pd in properties.Where(p => p.DeclaringType.IsInstanceOfType(other)))
                {
                    var val = pd.GetValue(clone);
                    if (val == null)
                    {
                        continue;
                    }
                    pd.SetValue(other, val);
                }
                #endregion

                var s4 = System.DateTime.Now;
                #region Step 2: Change Refererences
                CopyReflectionHelper.ChangeReferenceCopy(other, clone, other);
                foreach (var item in dic)
                {
                    CopyReflectionHelper.ChangeReferenceCopy(other, item.Key, item.Value);
                }
                #endregion
                var s5 = System.DateTime.Now;
                Console.Write("C: " + (s2 - s1).TotalSeconds + "-" + (s4 - s2).TotalSeconds + "-" + (s5 - s4).TotalSeconds + "-" + (s5 - s3).TotalSeconds + "\n");
            });
        }


        private static void CreateGroupPropertyStream(ZENTEZO.Structures.StructureGroups.StructureGroup maindetail, out System.IO.MemoryStream streammain, out System.IO.MemoryStream streamcopy)
        {
            // Written by the model's Saver, as an element's copy is (CreatElementPropertyStream).
            streamcopy = new MemoryStream();
            streammain = new MemoryStream();
            new ZENTEZO.Serialization.Saver(streammain, new ZENTEZO.Serialization.DataBaseObjeWriter[0]).SaveObjectGraphBinary(maindetail);
            streammain.Seek(0, SeekOrigin.Begin);
            // streamcopy is left at its end position. Any reader has to seek it to 0 first.
            new ZENTEZO.Serialization.Saver(streamcopy, new ZENTEZO.Serialization.DataBaseObjeWriter[0]).SaveObjectGraphBinary(maindetail);
        }


        static readonly Type[] groupkinds = { typeof(ZENTEZO.Structures.FrameSections.SectionSelector), typeof(ZENTEZO.Structures.Materials.MaterialBase), typeof(ZENTEZO.Structures.FrameArray.SplitInfo),
            typeof(ZENTEZO.Structures.FrameArray.SplitInfo[]), typeof(ZENTEZO.Structures.StructureElements.Sheetings.SheetingSection) };

        private static void CopyGroupProperty(System.IO.MemoryStream streammain, System.IO.MemoryStream streamcopy, ZENTEZO.Structures.StructureGroups.StructureGroup otherdetails)
        {
            //object init with streamheres
            var c1 = new ZENTEZO.Serialization.Saver(streammain, new ZENTEZO.Serialization.DataBaseObjeWriter[0]).OpenObjectGraphBinary()[0] as ZENTEZO.Structures.StructureGroups.StructureGroup;
            streammain.Seek(0, SeekOrigin.Begin);

            ZENTEZO.Structures.StructureGroups.StructureGroup other = otherdetails as ZENTEZO.Structures.StructureGroups.StructureGroup;


            #region Create Data table for chaning
            Dictionary<StructureElement, StructureElement> dic = new Dictionary<StructureElement, StructureElement>();
            Dictionary<DetailBase, DetailBase> dic2 = new Dictionary<DetailBase, DetailBase>();

            // Groups are paired by position. The target must have at least as many Elements and
            // details as the source, and duplicate entries in the source throw on Add.
            for (int i = 0; i < c1.Elements.Length; i++)
            {
                dic.Add(c1.Elements[i], other.Elements[i]);
            }

            for (int i = 0; i < c1.GetConnections().Length; i++)
            {
                dic2.Add(c1.GetConnections()[i], other.GetConnections()[i]);
            }

            #endregion

            #region Step 1: Take From Streams
            // The group's settings: the properties its own type adds to StructureGroup (whose own
            // are its id, name, layers and links), of numbers, switches, sections, material and
            // divisions, not its points, axes, members or detail; listed type by type as an
            // element's are. Any setter exception is ignored, so a property that fails to copy
            // keeps the target's old value without notice.
            foreach (var pd in CopiedProperties(c1.GetType(), t => t.IsPrimitive || t.IsEnum || groupkinds.Any(k => k.IsAssignableFrom(t)), typeof(ZENTEZO.Structures.StructureGroups.StructureGroup)).Where(p => p.DeclaringType.IsInstanceOfType(other)))
            {
                {
                    var val = pd.GetValue(c1);
                    if (val is StructureElement || val is StructureElement[] || val is DetailBase || val is DetailBase[] || val == null)
                    {
                        continue;
                    }

                    try
                    {
                        pd.SetValue(other, val);
                    }
                    catch (Exception h)
                    {

                    }
                }
            }
            #endregion

            #region Step 2: Change Refererences
            // Replacing the clone and its cloned elements and details with the target's own
            // objects keeps the target free of references into the throwaway copy.
            CopyReflectionHelper.ChangeReferenceCopy(other, c1, other);
            foreach (var item in dic)
            {
                CopyReflectionHelper.ChangeReferenceCopy(other, item.Key, item.Value);
            }

            foreach (var item in dic2)
            {
                CopyReflectionHelper.ChangeReferenceCopy(other, item.Key, item.Value);
            }
            #endregion

        }

    }
}

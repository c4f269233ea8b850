using DevExpress.Xpf.Accordion;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureGroups;
using System;
using System.Collections.Generic;
using System.Linq;
using Frame = ZENTEZO.Structures.StructureElements.Frames.Frame;
using BeamGroup = ZENTEZO.Structures.StructureGroups.BeamGroup.BeamGroup;
using ColumnGroup = ZENTEZO.Structures.StructureGroups.ColumnGroup.ColumnGroup;

namespace ZENTEZO.Editor.General
{
    public partial class ObjectEditorFinder
    {
        /// <summary>
        /// Filled by SetEditor and replaced as a whole on each call.
        /// </summary>
        static Dictionary<Type, Type> editortypes;
        /// <summary>
        /// Every model type named by an [EditorType] attribute of this assembly, with the editor
        /// that carries the attribute; read once.
        /// </summary>
        static Dictionary<Type, Type> attributetypes;
        /// <summary>
        /// Types match exactly, so subclasses of a listed type are skipped, as are types no editor
        /// names. The same type listed twice makes Dictionary.Add throw ArgumentException.
        /// </summary>
        public static void SetEditor(Type[] tips)
        {   
            editortypes = new Dictionary<Type, Type>();
            
            for (int i = 0; i < tips.Length; i++)
            {
                if (GetAttributeTypes().TryGetValue(tips[i], out var editortype))
                {
                    editortypes.Add(tips[i], editortype);
                }
            }
        }

        private static Dictionary<Type, Type> GetAttributeTypes()
        {
            if (attributetypes == null)
            {
                attributetypes = new Dictionary<Type, Type>();
                foreach (var editortype in typeof(ObjectEditorFinder).Assembly.GetTypes())
                    foreach (EditorTypeAttribute attribute in editortype.GetCustomAttributes(typeof(EditorTypeAttribute), false))
                        foreach (var tip in attribute.Tip ?? new Type[0])
                            if (!attributetypes.ContainsKey(tip))
                                attributetypes.Add(tip, editortype);
            }
            return attributetypes;
        }

        /// <summary>
        /// The editor for a model type: the one SetEditor registered for it, else the editor whose
        /// [EditorType] names the type or, failing that, its nearest base type. Null when none does.
        /// </summary>
        public static Type GetEditorType(Type modeltype)
        {
            if (editortypes != null && editortypes.TryGetValue(modeltype, out var registered))
                return registered;
            for (var tip = modeltype; tip != null; tip = tip.BaseType)
                if (GetAttributeTypes().TryGetValue(tip, out var editortype))
                    return editortype;
            return null;
        }
        
        /// <summary>
        /// Picks the editor from the number of objects and the type of the first one. No objects
        /// gives empty strings for both outputs. A single object checks Frame before the group
        /// types. Concatenation treats a null name from NameFinder as empty, so the header then
        /// shows the prefix alone.
        /// </summary>
        public static void GetEditorWithNavigater(out Object Content, out String header, params Object[] objects)
        {
            if (objects.Length == 0)
            {
                Content = "";
                header = "";
                return;
            }
            Create_Accordian(out Content, out header, objects);
            if (objects.Length == 1)
            {
                if (objects[0] is Frame)
                {
                    header = "Çubuk Özellikleri " + NameFinder.GetObjectName(objects[0]);
                } else if (objects[0] is StructureGroup)
                {
                    header = "Yapı Grubu " + NameFinder.GetObjectName(objects[0]);
                }
            }
        }

        
        /// <summary>
        /// Uses the same dispatch as GetEditorWithNavigater, with the headers of the single
        /// editors.
        /// </summary>
        public static void GetEditor(out Object Content, out String header, params Object[] objects)
        {
            if (objects.Length == 0)
            {
                Content = "";
                header = "";
                return;
            }
            Create_Accordian(out Content, out header, objects);
            if (objects.Length == 1)
            {
                if (objects[0] is Frame)
                {
                    header = "Çubuk Özellik Editörü " + NameFinder.GetObjectName(objects[0]);
                }
                else if (objects[0] is BeamGroup)
                {
                    header = "Kiriş Editörü " + NameFinder.GetObjectName(objects[0]);
                }
                else if (objects[0] is ColumnGroup)
                {
                    header = "Kolon Editörü " + NameFinder.GetObjectName(objects[0]);
                }
            }
        }

        /// <summary>
        /// An accordion with one element per object; the header joins the objects' names.
        /// </summary>
        private static void Create_Accordian(out Object Content, out String header, Object[] objects)
        {
            var accordion = new AccordionControl();
            Create_Accordian(objects, accordion);
            Content = accordion;
            header = string.Join(", ", objects.Select(NameFinder.GetObjectName).Where(n => n != null).Distinct());
        }

        /// <summary>
        /// Adds one element per object, in input order, so list[i] always belongs to o[i]. Items
        /// are set to stay open when clicked and are fully expanded.
        /// </summary>
        private static void Create_Accordian(object[]o, AccordionControl s)
        {
            List<AccordionControlElement> list=new List<AccordionControlElement>();
           
            for (int i = 0; i < o.Length; i++)
            {
                list.Add(SeeElementAndCreateUIElement(o[i]) );
                list[i].BringToFront();
            }
            s.ItemsSource = list;
            foreach (AccordionItem item in s.Children)
            {
                if (item is AccordionItem)
                {
                    item.CollapseOnClick = false;
                    item.ExpandAllItems();
                }
            }
        }

        /// <summary>
        /// The element of one object: its editor, given the object, under the editor's header (or
        /// the object's name). An object no editor names gets a header alone.
        /// </summary>
        private static AccordionControlElement SeeElementAndCreateUIElement(object o)
        {
            var element = new AccordionControlElement();
            string name = NameFinder.GetObjectName(o) ?? o.GetType().Name;
            var editortype = GetEditorType(o.GetType());
            if (editortype != null && typeof(IEditorControl).IsAssignableFrom(editortype))
            {
                var editor = (IEditorControl)Activator.CreateInstance(editortype);
                editor.SetSource(o);
                element.Content = editor;
                name = editor.Header ?? name;
            }
            element.Header = name;
            return element;
        }
    }
    
}

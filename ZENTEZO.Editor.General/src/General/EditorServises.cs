using System;
using System.Linq;
using DevExpress.Xpf.Accordion;
using ZENTEZO.Structures.Updaters;

namespace ZENTEZO.Editor.General
{
    /// <summary>
    /// What the editors ask of the program once they have changed the objects they edit.
    /// </summary>
    public static class EditorServises
    {
        /// <summary>
        /// The edited objects have changed: they and what depends on them are rebuilt and redrawn
        /// through the model's updater.
        /// </summary>
        public static void RequestRedraw(object sender, params object[] objects)
        {
            Updater.UpdateObjectTree(objects.Where(o => o != null).ToArray());
            // The window shows the model again (adding nothing to it).
            StructuralDesignMainWindow.AddStructuralObjects();
        }
    }

    /// <summary>
    /// The explorer of a connection editor: the selected connections listed under one item.
    /// </summary>
    public static class ZENTEZOUtil
    {
        public static void ClearContent(ref AccordionControl explorer)
        {
            explorer.Items.Clear();
        }

        /// <summary>
        /// The objects of the selection that are of the type (or derive from it), in selection order.
        /// </summary>
        public static object[] GetAllObjects(object[] objects, Type type)
        {
            return objects.Where(type.IsInstanceOfType).ToArray();
        }

        public static void AddContentToExplorer(ref AccordionControl explorer, string header, out AccordionItem item, object[] objects)
        {
            item = new AccordionItem { Header = header, IsExpanded = true };
            foreach (var o in objects)
                item.Items.Add(new AccordionItem { Header = NameFinder.GetObjectName(o) ?? o.GetType().Name });
            explorer.Items.Add(item);
        }
    }

    /// <summary>
    /// Headers of the connection editors.
    /// </summary>
    public static class MultilanguageEditor
    {
        public static class editor_languagestring
        {
            public const string BeamColumnConnection_HaunchEditor_Name = "Haunch End Plate";
            public const string BeamColumnConnection_HaunchCornerTopBoltedTwoSideEditor_Name = "Haunch Corner Top Bolted Two Side";
            public const string BeamColumnConnection_HaunchCornerWeldedEditor_Name = "Haunch Corner Welded";
            public const string FoundationConnection1Editor_Name = "Foundation Connection 1";
            public const string FoundationConnection2Editor_Name = "Foundation Connection 2";
            public const string FoundationConnectionGeneralEditor_Name = "Foundation Connection";
            public const string FoundationConnectionHacGussetEditor_Name = "Foundation Connection Cross Gusset";
            public const string FoundationConnectionPipeEditor_Name = "Foundation Connection Pipe";
        }
    }

    /// <summary>
    /// Headers of the beam-column connection editors.
    /// </summary>
    public static class ConnectionEditorConstant
    {
        public const string Angle_Header = "Angle";
        public const string BearIntegratedEndplateConnection = "Bearing End Plate Connection";
        public const string Bolt_Header = "Bolt";
        public const string Double_EndplateConnection = "Double End Plate Connection";
        public const string Shear_Connection_Header = "Shear Connection";
        public const string WeakBearIntegratedEndplateConnection = "Weak Axis Bearing End Plate Connection";
        public const string WeakWeldedEndplateConnection = "Weak Axis Welded End Plate Connection";
        public const string Welded_Gusset_Plate_Header = "Welded Gusset Plate";
    }
}

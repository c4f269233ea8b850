/*
 * Provides the property panels for crane macros. When exactly one crane is selected, SetSource
 * casts it and puts its four Kren and Etrier members into an element editor in the explorer
 * accordion. For the standard crane it also refreshes the drawing and binds the section and
 * material editors to its two sections. A button on the standard crane editor opens the crane
 * design and load view over the stored cranes in a separate window, one window at a time per
 * editor.
 */
using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.StructureElements.BeamGroups;
using ZENTEZO.Editor.StructureElements.BuiltUpColumns;
using ZENTEZO.Editor.StructureElements.Crane;
using ZENTEZO.Editor.StructureElements.Trusses;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.Usermakros;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace ZENTEZO.Editor.StructureElements.Crane
{
    [EditorType(typeof(ZENTEZO.Structures.StructureGroups.Cranes.CraneMacro))]
    public partial class Crane1Editor : UserControl, IEditorControl
    {
        /// <summary>
        /// Set by each SetSource call; the design window button passes this array on.
        /// </summary>
        ZENTEZO.Structures.StructureGroups.Cranes.CraneMacro[] cranes;
        private System.Windows.Window lastcranewindow;
        private AccordionItem elementsItem;

        public Crane1Editor()
        {
            InitializeComponent();


        }

        public void SetSource(params object[] objects)
        {
            cranes = new ZENTEZO.Structures.StructureGroups.Cranes.CraneMacro[objects.Length];
            // Only a single crane is loaded. For zero or several objects the array holds nulls of
            // that length, and the panels keep what they showed before.
            if (objects.Length == 1)
            {
                cranes = new ZENTEZO.Structures.StructureGroups.Cranes.CraneMacro[objects.Length];
                for (int i = 0; i < objects.Length; i++)
                {
                    cranes[i] = (ZENTEZO.Structures.StructureGroups.Cranes.CraneMacro)objects[i];
                }
                // The DataContext is taken as a drawing element and refreshed before the editors
                // are bound.
                var draw = this.DataContext as ZENTEZO.Structures.Drawing.IDrawingElement;
                draw.Refresh();
                section_editor.data = cranes[0].Krensection;
                section_konsol_editor.data = cranes[0].Etriersection;

                // The steel and the concrete material editor of each section receive the same
                // material object.
                this.editor_malzeme_kren_steel.Setobject = cranes[0].Krensection.Material;
                this.editor_malzeme_konsol_steel.Setobject = cranes[0].Etriersection.Material;
                this.editor_malzeme_kren_beton.Setobject = cranes[0].Krensection.Material;
                this.editor_malzeme_konsol_beton.Setobject = cranes[0].Etriersection.Material;

                // The four members go to one element editor as structure elements, in the order
                // Kren_sol, Kren_sag, Etriersol, Etriersag.
                var collist = new List<StructureElement> { cranes[0].Kren_sol, cranes[0].Kren_sag, cranes[0].Etriersol, cranes[0].Etriersag };
                var ss = new Crane1ElementEditor();
                ss.BeginInit();
                ss.SetSource(collist.ToArray());
                ss.EndInit();
                // Each call replaces the accordion item added by the previous call.
                if (elementsItem != null)
                {
                    explorer.Items.Remove(elementsItem);
                }
                elementsItem = new AccordionItem() { Header = Localizator.GetString(LocalizationCategory.Comans, "Crane Elements"), ItemsSource = new Object[] { ss } };
                explorer.Items.Add(elementsItem);


            }


        }

        /// <summary>
        /// new hides FrameworkElement.Height and Width here, so code that sees this editor as its
        /// own type gets these properties, while code going through a base type still gets the
        /// layout sizes.
        /// </summary>
        public new MultiValueProperty Height { get; set; } = new MultiValueProperty("kranhead", "with", AktarPanelCategoryNames.Onc);


        public new MultiValueProperty Width { get; set; } = new MultiValueProperty("kranbase", "height", AktarPanelCategoryNames.Onc);

        public MultiValueProperty Section { get; set; } = new MultiValueProperty("kransection", "crane profile", AktarPanelCategoryNames.Statik);

        public string Header { get { return Localizator.GetString(LocalizationCategory.Edit, "Crane Editor"); } }

        /// <summary>
        /// Keeps at most one design window per editor: the window from the last click is closed
        /// first, and any exception from Close is ignored so a new window still opens.
        /// </summary>
        private void Button_openwindow(object sender, RoutedEventArgs e)
        {
            if (lastcranewindow != null)
            {
                try
                {
                    lastcranewindow.Close();
                }
                catch
                {

                }
            }
            var wind  = new CraneDesignAndLoadEditor();
            wind.SetData(cranes);
            // Show is modeless, so the panel stays usable while the window is open; the window is
            // remembered for the next click.
            var ss = new DevExpress.Xpf.Core.DXWindow() { Width = 1000, Height = 900, Content = wind };
            ss.Show();
            lastcranewindow = ss;
        }
    }

    public partial class CraneDesignAndLoadEditor : UserControl
    {
        public CraneDesignAndLoadEditor()
        {
            InitializeComponent();
        }

        public void SetData(ZENTEZO.Structures.StructureGroups.Cranes.CranemakroBase[] makros)
        {
        }
    }

    [EditorType(typeof(ZENTEZO.Structures.StructureGroups.Cranes.CraneMacroGeneral))]
    public partial class CraneGeneralEditor : UserControl, IEditorControl
    {
        ZENTEZO.Structures.StructureGroups.Cranes.CraneMacroGeneral[] cranes;
        private System.Windows.Window lastcranewindow;
        private AccordionItem elementsItem;

        public CraneGeneralEditor()
        {
            InitializeComponent();


        }

        /// <summary>
        /// Same flow as Crane1Editor.SetSource, acting only on a single object, but it binds no
        /// section or material editor and does not refresh the drawing. Kren_left, Kren_right,
        /// Etriersol and Etriersag feed the element editor.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            cranes = new ZENTEZO.Structures.StructureGroups.Cranes.CraneMacroGeneral[objects.Length];
            if (objects.Length == 1)
            {
                cranes = new ZENTEZO.Structures.StructureGroups.Cranes.CraneMacroGeneral[objects.Length];
                for (int i = 0; i < objects.Length; i++)
                {
                    cranes[i] = (ZENTEZO.Structures.StructureGroups.Cranes.CraneMacroGeneral)objects[i];
                }
                var draw = this.DataContext as ZENTEZO.Structures.Drawing.IDrawingElement;

                var collist = new List<StructureElement> { cranes[0].Kren_left, cranes[0].Kren_right, cranes[0].Etriersol, cranes[0].Etriersag };
                var ss = new Crane1ElementEditor();
                ss.BeginInit();
                ss.SetSource(collist.ToArray());
                ss.EndInit();
                // The previous item is removed first, so repeated calls leave one Crane Elements
                // item.
                if (elementsItem != null)
                {
                    explorer.Items.Remove(elementsItem);
                }
                elementsItem = new AccordionItem() { Header = Localizator.GetString(LocalizationCategory.Comans, "Crane Elements"), ItemsSource = new Object[] { ss } };
                explorer.Items.Add(elementsItem);


            }
        }

        public string Header { get { return Localizator.GetString(LocalizationCategory.Edit, "Crane Editor"); } }

        private void Button_openwindow(object sender, RoutedEventArgs e)
        {

        }
    }
}

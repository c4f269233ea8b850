/*
 * Provides the property panel for one or more column groups. SetSource casts the selection and
 * binds the section and offset editors to the first group's columns. It then builds a group editor
 * over all groups and a columns editor over the first group's columns, and shows both together in
 * the explorer accordion. Header gives the localized panel title.
 */
using ZENTEZO.Editor.StructureElements.BeamGroups;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureGroups.ColumnGroup;
using ZENTEZO.Structures.Usermakros;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Converters;
using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.General;

namespace ZENTEZO.Editor.StructureElements.BuiltUpColumns
{
    [EditorType(typeof(ColumnGroup))]
    public partial class BuildUpsColumnsEditor : UserControl, IEditorControl
    {
        private ZENTEZO.Structures.StructureGroups.ColumnGroup.ColumnGroup[] beams;
        private AccordionItem elementsItem;

        public BuildUpsColumnsEditor()
        {
            InitializeComponent();

        }

        public void SetSource(params object[] objects)
        {


            // Every object must be a ColumnGroup, or the cast throws. At least one is required,
            // since the first group is read below.
            this.beams = new ZENTEZO.Structures.StructureGroups.ColumnGroup.ColumnGroup[objects.Length];
            for (int i = 0; i < objects.Length; i++)
            {
                this.beams[i] = (ZENTEZO.Structures.StructureGroups.ColumnGroup.ColumnGroup)objects[i];

            }


            // Only the first group's columns feed the section and offset editors, even when
            // several groups are selected.
            var col = beams[0].Columns;
            sectioneditor.data = col.Section;

            ofseteditor.data = col;

            // SetSource runs between BeginInit and EndInit, so the child editor raises Initialized
            // only after its data is set.
            var GG = new ColumnGroupEditor();
            GG.BeginInit();
            GG.SetSource(beams);
            GG.EndInit();

            var columneditor = new ColumnsEditor();
            columneditor.BeginInit();
            columneditor.SetSource(beams[0].Columns);
            columneditor.EndInit();

            // Both editors share one accordion item. Each call replaces the item added by the
            // previous call.
            if (elementsItem != null)
            {
                explorer.Items.Remove(elementsItem);
            }
            elementsItem = new AccordionItem() { Header = Localizator.GetString(LocalizationCategory.Comans, "Truss Elements"), ItemsSource = new Object[] { columneditor,GG } };
            explorer.Items.Add(elementsItem);

        }

        public MultiValueProperty Section { get; set; } = new MultiValueProperty("BuiltUpColumnssection", "Built Up Column Section", AktarPanelCategoryNames.Onc);



        public string Header { get { return Localizator.GetString(LocalizationCategory.Edit, "Build up column"); } }
    }
}

using SectionDesigner;
using ZENTEZO.Structures.FrameSections;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using DevExpress.Xpf.Editors;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.General.Sections
{
    /// <summary>
    /// Interaction logic for DataBaseSectionEditor.xaml
    /// </summary>
    public partial class DataBaseSectionEditor : UserControl
    {
        public DataBaseSectionEditor()
        {
            InitializeComponent();
        }

        #region Methods

        /// <summary>
        /// With a null property nothing is filled or subscribed. setmenu runs first so both lists
        /// are filled before any handler pushes a value into list_box_sections.
        /// </summary>
        public void SetData(MultiValueProperty sectionpropert)
        {

            sectionproperty = sectionpropert;

            if (sectionproperty != null)
            {
                setmenu();
                // A group change rebuilds both menus and also pushes the value into
                // list_box_sections. A section change only sets the list value.
                sectionproperty.Item<PropertyUsermakros<SectionGroup>>().PropertyChanged += DataBaseSectionEditor_PropertyChanged;
                sectionproperty.Item<PropertyUsermakros<SectionGroup>>().PropertyChanged += list_box_sections.SetValue;
                
                sectionproperty.Item<PropertyUsermakros<AnalysisSection>>().PropertyChanged += list_box_sections.SetValue;

                // One-way: SelectedIndex follows SelectedValue through the converter, but picking
                // an item does not write back through this binding.
                list_box_sections.SetBinding(ComboBoxEdit.SelectedIndexProperty, new Binding("SelectedValue") { Source = sectionproperty, Mode = BindingMode.OneWay, Converter = new SelctedSectionConverter() });

            }
        }

        void DataBaseSectionEditor_PropertyChanged(PropertyCahngedInfo o)
        {
            setmenu();
            this.FireConcreteSectionChanged();
        }

        /// <summary>
        /// Refills the category combo, selects the current group, then loads that group's sections.
        /// Without a current group the section list keeps its previous items.
        /// </summary>
        public void setmenu()
        {


            SectionGroup _SectionGroup;
            var sectionposibles = GetPosibles(out _SectionGroup);
            combocategory.Items.Clear();
            if (sectionposibles != null)
                combocategory.ItemsSource = sectionposibles;
            if (_SectionGroup != null)
            {
                combocategory.PopupHeaderWidth = new System.Windows.GridLength(200);
                combocategory.PopupWidth = 400;
                combocategory.SetValue(_SectionGroup);
                SectionDesigner.GeometricSection _section;
                var sections = this.GetFrameSection(out _section);
                if (sections != null)
                {

                    this.list_box_sections.ItemsSource = sections;
                    this.list_box_sections.SetValue(_section);
                }
            }

        }



        /// <summary>
        /// Returns null for a null group. Children are sorted by name and numbered from 1; unnamed
        /// ones are skipped but still use a number. For example, names B, A and null sort as null,
        /// A, B, so A gets 2 and B gets 3.
        /// </summary>
        private SectionContainerForEditor[] GetFrameSection(SectionGroup group)
        {
            if (group == null) return null;

            List<SectionContainerForEditor> sections = new List<SectionContainerForEditor>();

            var geneells = group.ChildSections.OrderBy(j => j.Name).ToArray();




            int i = 0;
            foreach (var item in geneells)
            {
                // Incremented before the null check, so numbers follow the position in the sorted
                // list, not in the result.
                i++;

                if (item.Name == null) continue;



                SectionContainerForEditor _container = new SectionContainerForEditor()
                {

                    AnalysisSection = item,
                    IndiceNumber = i,
                    currentgroup = group,


                };

                sections.Add(_container);
            }

            return sections.ToArray();
        }

        public SectionGroup SelectedSectionGroup
        {
            get
            {
                var g = this.combocategory.SelectedItem as SectionGroup;
                return g;
            }
            set
            {
                var items = combocategory.ItemsSource as SectionGroup[];
                var i = items.IndexOf((_f1, _f2) => _f1 == _f2, value);
                combocategory.SelectedIndex = i;
            }
        }



        /// <summary>
        /// Items are matched by IndiceNumber, so a container from an earlier fill selects whichever
        /// current item has the same number.
        /// </summary>
        public SectionContainerForEditor SelectedSection
        {
            get
            {
                var s = (list_box_sections.SelectedItem as SectionContainerForEditor);
                return s;
            }
            set
            {
                int i;

                var ends = list_box_sections.ItemsSource as SectionContainerForEditor[];

                i = ends.IndexOf((_f1, _f2) => _f1.IndiceNumber == _f2.IndiceNumber, value);

                list_box_sections.SelectedIndex = i;

            }
        }



        /// <summary>
        /// Returns null when nothing is selected. Otherwise it writes the item's group back into
        /// the SectionGroup property before returning the section.
        /// </summary>
        private AnalysisSection GetFrameSection()
        {			

            var item = list_box_sections.SelectedItem as SectionContainerForEditor;

            if (item == null) return null;

            sectionproperty.Item<PropertyUsermakros<SectionGroup>>().Value = item.currentgroup;

            return item.AnalysisSection;
        }

        #endregion Methods
    }
}

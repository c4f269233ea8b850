using SectionDesigner;
using ZENTEZO.Structures.FrameSections;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using ZENTEZO.Structures.DataBases;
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

        MultiValueProperty sectionproperty;

        /// <summary>
        /// Guards the lists while they are filled, so that filling writes nothing back.
        /// </summary>
        bool isset;

        /// <summary>
        /// With a null property nothing is filled. The group list holds the database's groups;
        /// the group and section of the objects' first section are selected.
        /// </summary>
        public void SetData(MultiValueProperty sectionpropert)
        {

            sectionproperty = sectionpropert;

            if (sectionproperty != null)
            {
                setmenu();
            }
        }

        void DataBaseSectionEditor_PropertyChanged(PropertyCahngedInfo o)
        {
            setmenu();
        }

        /// <summary>
        /// Refills the category combo, selects the current group, then loads that group's sections.
        /// Without a current group the section list keeps its previous items.
        /// </summary>
        public void setmenu()
        {
            isset = true;
            var current = sectionproperty.IsMulti ? null : sectionproperty.GetValue<AnalysisSection>();
            var sectionposibles = SectionDataBase.SectionGroup;
            combocategory.ItemsSource = sectionposibles;
            var _SectionGroup = sectionposibles.FirstOrDefault(g => g.Sections != null && current != null && g.Sections.Any(p => p.SectionName == current.SectionName));
            if (_SectionGroup != null)
            {
                combocategory.SelectedItem = _SectionGroup;
                var sections = this.GetFrameSection(_SectionGroup);
                this.list_box_sections.ItemsSource = sections;
                this.list_box_sections.SelectedItem = sections.FirstOrDefault(p => p.AnalysisSection.SectionName == current.SectionName);
            }
            isset = false;
        }

        /// <summary>
        /// A chosen group lists its sections.
        /// </summary>
        private void combocategory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (isset) return;
            list_box_sections.ItemsSource = GetFrameSection(SelectedSectionGroup);
        }

        /// <summary>
        /// A chosen section is given to every object.
        /// </summary>
        private void list_box_sections_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (isset || sectionproperty == null) return;
            var section = GetFrameSection();
            if (section != null)
                sectionproperty.Value = section;
        }

        /// <summary>
        /// Returns null for a null group. Children are sorted by name (its numbers by size) and numbered from 1; unnamed
        /// ones are skipped but still use a number. For example, names B, A and null sort as null,
        /// A, B, so A gets 2 and B gets 3.
        /// </summary>
        private SectionContainerForEditor[] GetFrameSection(SectionGroup group)
        {
            if (group == null) return null;

            List<SectionContainerForEditor> sections = new List<SectionContainerForEditor>();

            var geneells = (group.Sections ?? new AnalysisSection[0]).OrderBy(j => j.SectionName, SectionGroup.NameBySize).ToArray();

            int i = 0;
            foreach (var item in geneells)
            {
                // Incremented before the null check, so numbers follow the position in the sorted
                // list, not in the result.
                i++;

                if (item.SectionName == null) continue;

                SectionContainerForEditor _container = new SectionContainerForEditor(item)
                {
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
                combocategory.SelectedItem = value;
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
                var ends = list_box_sections.ItemsSource as SectionContainerForEditor[];
                list_box_sections.SelectedItem = ends?.FirstOrDefault(p => p.IndiceNumber == value?.IndiceNumber);
            }
        }

        /// <summary>
        /// Returns null when nothing is selected.
        /// </summary>
        private AnalysisSection GetFrameSection()
        {
            var item = list_box_sections.SelectedItem as SectionContainerForEditor;

            if (item == null) return null;

            return item.AnalysisSection;
        }

        #endregion Methods
    }
}

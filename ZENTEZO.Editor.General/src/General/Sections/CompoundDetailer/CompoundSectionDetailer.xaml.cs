/*
 * Pages through an array of steel group sections one at a time, showing one section while a wrap
 * panel lists every section's parts. SetData stores the array, resets the index to zero, fills the
 * panel and shows the first section, so it expects at least one section. The Forward and Back
 * command handlers move the shared index and swap the shown section. Their CanExecute handlers
 * keep the index inside the array bounds.
 */
using ZENTEZO.Structures.FrameSections.GroupSections;
using ZENTEZO.Structures.Usermakros;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZENTEZO.Editor.General.Sections.CompoundDetailer
{
    /// <summary>
    /// CompoundSectionDetailer.xaml etkileşim mantığı
    /// </summary>
    public partial class CompoundSectionDetailer : UserControl
    {
        /// <summary>
        /// Shared by SetData and the four command handlers; it is null until SetData runs.
        /// </summary>
        SteelGroupSection[] Sections;
        int currentindex = 0;
        public CompoundSectionDetailer()
        {
            InitializeComponent();
        }
        public void SetData(MultiValueProperty sectionproperty)
        {
            // The cast throws an InvalidCastException unless the selected value implements
            // ISupportCompoundSection.
            Sections = ((ISupportCompoundSection)sectionproperty.SelectedValue).CompoundSections;
            SetData(Sections);
        }
        public void SetData(SteelGroupSection[] sections)
        {
            Sections = sections;
            currentindex = 0;
            // Each panel item is the SectionParts of one section, in the same order as the array.
            wrappanel.ItemsSource = sections.Select(s => s.SectionParts).ToArray();
            contentcontrol.Content = Sections[0];
        }

       
        private void Forward_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            currentindex++;
            contentcontrol.Content = Sections[currentindex];
        }

        private void Back_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            currentindex--;
            contentcontrol.Content = Sections[currentindex];
        }

        private void Forward_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // With 3 sections, Forward is enabled only at index 0 and 1, so Forward_Executed can
            // step to index 2 but never past it.
            e.CanExecute = currentindex < (Sections.Length - 1);
        }

        private void Back_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Back is disabled at index 0, so Back_Executed never moves the index below zero.
            e.CanExecute = currentindex > 0;
        }
    }
}

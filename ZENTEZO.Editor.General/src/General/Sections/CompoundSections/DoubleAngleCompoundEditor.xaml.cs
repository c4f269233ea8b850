/*
 * Shows the angle of the selected double-angle sections and lets their spacing be edited. SetData
 * keeps only the double-angle sections among the property's values, wraps their Spacing in a new
 * MultiValueProperty, and binds the text box to it, so an edit writes the spacing to every one of
 * them.
 */
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.FrameSections.GroupSections;
using System.Linq;
using SectionDesigner;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.General.Sections.CompoundSections
{
    /// <summary>
    /// Interaction logic for DoubleAngleCompoundEditor.xaml
    /// </summary>
    public partial class DoubleAngleCompoundEditor : UserControl
    {
        public DoubleAngleCompoundEditor()
        {
            InitializeComponent();
        }

        MultiValueProperty sections;

        public MultiValueProperty Sections
        {
            get { return sections; }
            set
            {
                sections = value;
            }
        }

        /// <summary>
        /// Shows the angle of the chosen double-angle sections and edits the spacing between the
        /// two angles.
        /// </summary>
        public void SetData(MultiValueProperty sectionproperty)
        {
            Sections = sectionproperty;
            // Values of any other section type are dropped, so they neither show an angle nor take
            // a spacing edit.
            var groups = sectionproperty.Values.OfType<SteelGroupSectionDoubleAngels>().ToArray();
            Spaceproperty = new MultiValueProperty(nameof(SteelGroupSectionDoubleAngels.Spacing), groups);
            // Two sections with the same angle show it once, and a null angle adds an empty entry.
            label_angle.Content = string.Join(", ", groups.Select(g => g.Angel?.ToString()).Distinct());
            // TextBox.Text binds two-way by default, so typed text goes back through Value to each
            // group's Spacing.
            textbox_space.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding(nameof(MultiValueProperty.Value)) { Source = Spaceproperty });
        }

        MultiValueProperty spaceproperty;

        public MultiValueProperty Spaceproperty
        {
            get { return spaceproperty; }
            set
            {
                spaceproperty = value;
            }
        }
    }
}

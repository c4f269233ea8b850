using ZENTEZO.Structures.FrameSections.GroupSections;
using ZENTEZO.Structures.Usermakros;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.General.Sections.CompoundSections
{
    /// <summary>
    /// DoubleChannelTubeCompoundEditor.xaml etkileşim mantığı
    /// </summary>
    public partial class DoubleChannelTubeCompoundEditor : UserControl
    {
        public DoubleChannelTubeCompoundEditor()
        {
            InitializeComponent();
        }
        public static readonly DependencyProperty SectionsProperty = DependencyProperty.Register(nameof(Sections), typeof(MultiValueProperty), typeof(DoubleChannelTubeCompoundEditor));
        public static readonly DependencyProperty SpaceproperyProperty = DependencyProperty.Register(nameof(Spaceproperty), typeof(MultiValueProperty), typeof(DoubleChannelTubeCompoundEditor));

        public MultiValueProperty Sections { get => (MultiValueProperty)GetValue(SectionsProperty); set => SetValue(SectionsProperty, value); }
        /// <summary>
        /// Shows the channel and the tube of the chosen sections and edits the gap between the
        /// channels (the sections are laid out again).
        /// </summary>
        public void SetData(MultiValueProperty sectionproperty)
        {
            Sections = sectionproperty;
            // The single spacing takes the X spacing of the sections.
            var groups = sectionproperty.Values.OfType<SteelGroupSectionDoubleChannelTube>().ToArray();
            Spaceproperty = new MultiValueProperty(nameof(SteelGroupSectionDoubleChannelTube.SpaceX), groups);
            label_channel.Content = string.Join(", ", groups.Select(g => g.Channel?.ToString()).Distinct());
            label_tube.Content = string.Join(", ", groups.Select(g => g.Sections[1]?.ToString()).Distinct());
            textbox_space.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding(nameof(MultiValueProperty.Value)) { Source = Spaceproperty });
        }

        public MultiValueProperty Spaceproperty { get => (MultiValueProperty)GetValue(SpaceproperyProperty); set => SetValue(SpaceproperyProperty, value); }

        
    }
}

/*
 * Edits the angle and the two spacings of the chosen reversed four-angle sections together.
 * SetData keeps only SteelGroupSectionFourAngelsTers values and wraps their Angel, SpaceX and
 * SpaceY properties into three MultiValueProperty objects held in dependency properties. The angle
 * label lists the distinct angle names. The two text boxes are bound in code to the Value of the
 * spacing wrappers, while the angle wrapper is only stored in SectionAngle. Each SetData call
 * replaces all three wrappers and both bindings.
 */
using ZENTEZO.Structures.FrameSections.GroupSections;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;
using System.Linq;

namespace ZENTEZO.Editor.General.Sections.CompoundSections
{
    /// <summary>
    /// DoubleAngleTersCompoundEditor.xaml etkileşim mantığı
    /// </summary>
    public partial class DoubleAngleTersCompoundEditor : UserControl
    {
        public DoubleAngleTersCompoundEditor()
        {
            InitializeComponent();
        }

        public static readonly DependencyProperty SectionsProperty = DependencyProperty.Register(nameof(Sections), typeof(MultiValueProperty), typeof(DoubleAngleTersCompoundEditor));
        /// <summary>
        /// Despite its name, this field backs the SectionAngle property.
        /// </summary>
        public static readonly DependencyProperty SectionProperty = DependencyProperty.Register(nameof(SectionAngle), typeof(MultiValueProperty), typeof(DoubleAngleTersCompoundEditor));
        public static readonly DependencyProperty SpacestackpropertyXProperty = DependencyProperty.Register(nameof(SpacepropertyX), typeof(MultiValueProperty), typeof(DoubleAngleTersCompoundEditor));
        public static readonly DependencyProperty SpacestackpropertyYProperty = DependencyProperty.Register(nameof(SpacepropertyY), typeof(MultiValueProperty), typeof(DoubleAngleTersCompoundEditor));

        public MultiValueProperty Sections { get => (MultiValueProperty)GetValue(SectionsProperty); set => SetValue(SectionsProperty, value); }
        /// <summary>
        /// The angle and both spacings of the chosen reversed four-angle sections, each edited
        /// across all of them.
        /// </summary>
        public void SetData(MultiValueProperty sectionproperty)
        {
            Sections = sectionproperty;
            // Any value of another type is left out of all three wrappers, so an empty selection
            // yields empty wrappers and a blank label.
            var groups = sectionproperty.Values.OfType<SteelGroupSectionFourAngelsTers>().ToArray();
            SectionAngle = new MultiValueProperty(nameof(SteelGroupSectionFourAngelsTers.Angel), groups);
            SpacepropertyX = new MultiValueProperty(nameof(SteelGroupSectionFourAngelsTers.SpaceX), groups);
            SpacepropertyY = new MultiValueProperty(nameof(SteelGroupSectionFourAngelsTers.SpaceY), groups);
            // A null angle joins as empty text, and sections sharing one angle show its name once.
            label_angle.Content = string.Join(", ", groups.Select(g => g.Angel?.ToString()).Distinct());
            textbox_spacex.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding(nameof(MultiValueProperty.Value)) { Source = SpacepropertyX });
            textbox_spacey.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding(nameof(MultiValueProperty.Value)) { Source = SpacepropertyY });
        }

        /// <summary>
        /// Holds the wrapper over the Angel property of every filtered section; it is replaced on
        /// each SetData call.
        /// </summary>
        public MultiValueProperty SectionAngle { get => (MultiValueProperty)GetValue(SectionProperty); set => SetValue(SectionProperty, value); }

        public MultiValueProperty SpacepropertyX { get => (MultiValueProperty)GetValue(SpacestackpropertyXProperty); set => SetValue(SpacestackpropertyXProperty, value); }

        public MultiValueProperty SpacepropertyY { get => (MultiValueProperty)GetValue(SpacestackpropertyYProperty); set => SetValue(SpacestackpropertyYProperty, value); }
    
    }
}

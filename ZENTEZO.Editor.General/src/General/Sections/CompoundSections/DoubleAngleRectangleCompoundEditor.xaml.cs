/*
 * Edits the two gaps of the chosen double-angle-and-rectangle sections. SetData keeps only values
 * of that section type and wraps the SpaceX and SpaceY properties of all of them into two
 * MultiValueProperty objects, which are held in dependency properties. The labels list the
 * distinct angle and tube names, and each text box is bound to the Value of one wrapper.
 */
using ZENTEZO.Structures.FrameSections.GroupSections;
using ZENTEZO.Structures.Usermakros;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.General.Sections.CompoundSections
{
    /// <summary>
    /// DoubleAngleRectangleCompoundEditor.xaml etkileşim mantığı
    /// </summary>
    public partial class DoubleAngleRectangleCompoundEditor : UserControl
    {
        public DoubleAngleRectangleCompoundEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registered without metadata, so each of these properties starts as null until SetData
        /// assigns it.
        /// </summary>
        public static readonly DependencyProperty SectionsProperty = DependencyProperty.Register(nameof(Sections), typeof(MultiValueProperty), typeof(DoubleAngleRectangleCompoundEditor));
        public static readonly DependencyProperty SpacestackproperXtyProperty = DependencyProperty.Register(nameof(SpacepropertyX), typeof(MultiValueProperty), typeof(DoubleAngleRectangleCompoundEditor));
        public static readonly DependencyProperty SpacestackproperYtyProperty = DependencyProperty.Register(nameof(SpacepropertyY), typeof(MultiValueProperty), typeof(DoubleAngleRectangleCompoundEditor));

        public MultiValueProperty Sections { get => (MultiValueProperty)GetValue(SectionsProperty); set => SetValue(SectionsProperty, value); }
        /// <summary>
        /// Shows the angle and the tube of the chosen sections and edits the angles' two gaps to the
        /// tube (the sections are laid out again).
        /// </summary>
        public void SetData(MultiValueProperty sectionproperty)
        {
            Sections = sectionproperty;
            // Values of any other type are dropped, so with no matching section the array is empty
            // and both labels show nothing.
            var groups = sectionproperty.Values.OfType<SteelGroupSectionDoubleAngelsRectangle>().ToArray();
            SpacepropertyX = new MultiValueProperty(nameof(SteelGroupSectionDoubleAngelsRectangle.SpaceX), groups);
            SpacepropertyY = new MultiValueProperty(nameof(SteelGroupSectionDoubleAngelsRectangle.SpaceY), groups);
            // Distinct collapses repeated names, e.g. three sections sharing one angle show that
            // name once; a null angle gives a null string, which string.Join writes as empty text.
            label_angle.Content = string.Join(", ", groups.Select(g => g.Angel?.ToString()).Distinct());
            label_tube.Content = string.Join(", ", groups.Select(g => g.Rectangle?.ToString()).Distinct());
            // The binding path is Value on the wrapper built over the same filtered sections; each
            // SetData call builds a new wrapper and a new binding, replacing the old one.
            textbox_spacex.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding(nameof(MultiValueProperty.Value)) { Source = SpacepropertyX });
            textbox_spacey.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding(nameof(MultiValueProperty.Value)) { Source = SpacepropertyY });
        }

        public MultiValueProperty SpacepropertyX { get => (MultiValueProperty)GetValue(SpacestackproperXtyProperty); set => SetValue(SpacestackproperXtyProperty, value); }

        public MultiValueProperty SpacepropertyY { get => (MultiValueProperty)GetValue(SpacestackproperYtyProperty); set => SetValue(SpacestackproperYtyProperty, value); }
       
    }
}

using ZENTEZO.Structures.FrameSections.GroupSections;
using ZENTEZO.Structures.Usermakros;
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

        public MultiValueProperty Sections { get => (MultiValueProperty)GetValue(SectionsProperty); set => SetValue(SectionsProperty, value); }
        /// <summary>
        /// Sections is assigned first because the casts below read its SelectedValue back. That
        /// value must be a DoubleAngleWithRectangle, or the cast throws.
        /// </summary>
        public void SetData(MultiValueProperty sectionproperty)
        {
            Sections = sectionproperty;
            // SpacepropertyX and SpacepropertyY must already hold objects, because only their
            // selections are written here.
            SpacepropertyX.SelectedValue = ((DoubleAngleWithRectangle)Sections.SelectedValue).SpaceX;
            SpacepropertyY.SelectedValue = ((DoubleAngleWithRectangle)Sections.SelectedValue).SpaceY;
        }

        public MultiValueProperty SpacepropertyX { get => (MultiValueProperty)GetValue(SpacestackproperXtyProperty); set => SetValue(SpacestackproperXtyProperty, value); }

        public MultiValueProperty SpacepropertyY { get => (MultiValueProperty)GetValue(SpacestackproperYtyProperty); set => SetValue(SpacestackproperYtyProperty, value); }
       
    }
}

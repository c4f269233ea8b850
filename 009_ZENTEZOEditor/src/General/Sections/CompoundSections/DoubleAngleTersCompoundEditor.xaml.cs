using ZENTEZO.Structures.FrameSections.GroupSections;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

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

        public MultiValueProperty Sections { get => (MultiValueProperty)GetValue(SectionsProperty); set => SetValue(SectionsProperty, value); }
        /// <summary>
        /// Copies the angle choice and both spacings of the chosen DoubleAngleTers into the three
        /// option lists.
        /// </summary>
        public void SetData(MultiValueProperty sectionproperty)
        {
            // Assigned first because each cast below reads Sections.SelectedValue back. A selected
            // value of any other type makes the cast throw.
            Sections = sectionproperty;
            // SectionAngle, SpacepropertyX and SpacepropertyY must already hold objects, because
            // only their selections are set.
            SectionAngle.SelectedValue = ((DoubleAngleTers)Sections.SelectedValue).ASectionAngle;
            SpacepropertyX.SelectedValue = ((DoubleAngleTers)Sections.SelectedValue).SpaceX;
            SpacepropertyY.SelectedValue = ((DoubleAngleTers)Sections.SelectedValue).SpaceY;
        }

        public MultiValueProperty SectionAngle { get => (MultiValueProperty)GetValue(SectionProperty); set => SetValue(SectionProperty, value); }

        public MultiValueProperty SpacepropertyX { get => (MultiValueProperty)GetValue(SpacestackpropertyXProperty); set => SetValue(SpacestackpropertyXProperty, value); }

        public MultiValueProperty SpacepropertyY { get => (MultiValueProperty)GetValue(SpacestackpropertyYProperty); set => SetValue(SpacestackpropertyYProperty, value); }
    
    }
}

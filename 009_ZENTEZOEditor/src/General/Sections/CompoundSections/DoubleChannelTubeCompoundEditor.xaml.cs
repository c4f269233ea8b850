using ZENTEZO.Structures.FrameSections.GroupSections;
using ZENTEZO.Structures.Usermakros;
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
        public MultiValueProperty Sections { get => (MultiValueProperty)GetValue(SectionsProperty); set => SetValue(SectionsProperty, value); }
        /// <summary>
        /// Spaceproperty must already hold an object before this runs, because only its selection
        /// is written.
        /// </summary>
        public void SetData(MultiValueProperty sectionproperty)
        {
            Sections = sectionproperty;
            // The single spacing list takes the X spacing of the DoubleChannelTube. Any other
            // selected type makes the cast throw.
            Spaceproperty.SelectedValue = ((DoubleChannelTube)Sections.SelectedValue).SpaceX;
        }

        public MultiValueProperty Spaceproperty { get => (MultiValueProperty)GetValue(SpaceproperyProperty); set => SetValue(SpaceproperyProperty, value); }

        
    }
}

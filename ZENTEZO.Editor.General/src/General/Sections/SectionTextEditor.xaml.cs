using System.ComponentModel;
using ZENTEZO.Structures.FrameSections;
using System.Windows.Threading;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.General.Sections
{
    /// <summary>
    /// Interaction logic for SectionTextEditor.xaml
    /// </summary>
    public partial class SectionTextEditor : UserControl, INotifyPropertyChanged
    {
        public SectionTextEditor()
        {
            InitializeComponent();
          
        }

        #region Methods

        MultiValueProperty sectionproperty;

        /// <summary>
        /// property must be non-null. The text follows the objects' section: each call adds one
        /// more handler.
        /// </summary>
        public void SetData(MultiValueProperty property)
        {
            sectionproperty = property;
            sectionproperty.ValueChanged += SectionTextEditor_PropertyChanged;
            SectionTextEditor_PropertyChanged(null);
        }

        /// <summary>
        /// Shows the name of the section the objects share (empty when they differ); the change
        /// info is not used.
        /// </summary>
        void SectionTextEditor_PropertyChanged(PropertyCahngedInfo o)
        {
            Section = sectionproperty.IsMulti ? string.Empty : sectionproperty.GetValue<SectionDesigner.AnalysisSection>()?.SectionName;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Section)));
        }

        #endregion Methods

        #region Properties

        /// <summary>
        /// The name shown; the change handler raises PropertyChanged after setting it.
        /// </summary>
        public string Section
        {
            get;
            set;
        }

        /// <summary>
        /// Event raised when a property is changed on a component.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Properties

      
    }
}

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

        /// <summary>
        /// property must be non-null. Only the SteelSection item is watched, and each call adds one
        /// more handler.
        /// </summary>
        public void SetData(MultiValueProperty property)
        {
            sectionproperty = property;
            sectionproperty.Item<PropertyUsermakros<ZENTEZO.Structures.FrameSections.SteelSection>>().PropertyChanged += SectionTextEditor_PropertyChanged;
           
        }

        /// <summary>
        /// Forwards a steel section change; the change info is not used.
        /// </summary>
        void SectionTextEditor_PropertyChanged(PropertyCahngedInfo o)
        {
            this.FireSteelSectionChanged();
        }

        #endregion Methods

        #region Properties

        /// <summary>
        /// A plain auto-property; setting it raises no PropertyChanged.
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

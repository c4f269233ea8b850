using SectionDesigner;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.General.Sections
{
    /// <summary>
    /// Interaction logic for SectionMechanicalPropertiesEditor.xaml
    /// </summary>
    public partial class SectionMechanicalPropertiesEditor : UserControl
    {
        public SectionMechanicalPropertiesEditor()
        {
            InitializeComponent();
        }

        #region Methods

        GeometricSection[] gy;

        /// <summary>
        /// Property_A must be set before this call. Its text is bound one-way to Area, with the
        /// whole array as the source.
        /// </summary>
        public void SetData(GeometricSection[] sections)
        {

            Sections = sections;

            Property_A.SetBinding(Property_A.TextProperty, new Binding("Area") { Source = sections, Mode = BindingMode.OneWay });


        }

        public GeometricSection[] Sections
        {
            get
            {
                return gy;

            }

            set
            {
                gy = value; 
            }
        }

        public MultiValueProperty Property_A
        {
            get;set;
        }

        #endregion Methods
    }
}

/*
 * Shows the mechanical properties of geometric sections. SetData stores the array and binds the
 * area text to the first section only, so with several sections the areas of the others are not
 * shown.
 */
using SectionDesigner;
using System.Linq;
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
        /// Property_A's text is bound one-way to the first section's Area.
        /// </summary>
        public void SetData(GeometricSection[] sections)
        {

            Sections = sections;

            // For an empty array, FirstOrDefault gives null, so the binding has no source and the
            // text stays empty. A null array throws here.
            Property_A.SetBinding(TextBlock.TextProperty, new Binding("Area") { Source = sections.FirstOrDefault(), Mode = BindingMode.OneWay });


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

        #endregion Methods
    }
}

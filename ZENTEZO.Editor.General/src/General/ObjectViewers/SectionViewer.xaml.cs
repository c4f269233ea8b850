 
/*
 * User control that loads its XAML layout, keeps the geometric section last passed to SetData and
 * exposes a plain SectionName property.
 */
using System.Windows;
using System.Windows.Controls;
using SectionDesigner;

namespace ZENTEZO.Editor.General.ObjectViewers
{
    /// <summary>
    /// Interaction logic for SectionViewer.xaml
    /// </summary>
    public partial class SectionViewer : UserControl
    {
        /// <summary>
        /// Null until SetData is first called; later calls replace it.
        /// </summary>
        private GeometricSection section;
        public SectionViewer()
        {
            InitializeComponent();
        }
        public void SetData(GeometricSection section)
        {
            this.section = section;
          
        }
        public string SectionName
        {
            // No change notification is raised when this is set.
            get; set;
        }
        
    }
}

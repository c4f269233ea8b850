using Nemetschek.GeometryEngineInterface.Core.Model.Primitive2d;
using SectionDesigner.Command;
using SectionDesigner.Geometry.Primitive2d;
 
using ZENTEZO.Structures.FrameSections.SectionDesigner;
using System.Windows;
using System.Windows.Controls;
using SectionDesigner;
using SectionDesigner.General;
using ZENTEZO.Models.Editor;
using SectionDesigner.Execution.Management;
using SectionDesigner.Models.GroupSection;
using SectionDesigner.Models.Primitive2d.Connectors;
using SectionDesigner.Geometry;

namespace ZENTEZO.Editor.General.ObjectViewers
{
    /// <summary>
    /// Interaction logic for SectionViewer.xaml
    /// </summary>
    public partial class SectionViewer : UserControl
    {
        private GeometricSection section;
        public SectionViewer()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Keeps the caller's GeometricSection itself, not a copy; a later call replaces it, null
        /// is stored as is, and SectionName stays unchanged.
        /// </summary>
        public void SetData(GeometricSection section)
        {
            this.section = section;
          
        }
        public string SectionName
        {
            get; set;
        }
        
    }
}

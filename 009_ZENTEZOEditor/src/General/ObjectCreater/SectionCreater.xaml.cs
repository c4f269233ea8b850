using Nemetschek.GeometryEngineInterface.Geometry2d;
using Nemetschek.GeometryEngineInterface.Geometry3d;
using SectionDesigner;
using ZENTEZO.Geometry.Primitive2d;
using ZENTEZO.Json;
using ZENTEZO.Structures.FrameSections.SectionDesigner;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.General.ObjectCreater
{
    /// <summary>
    /// Interaction logic for SectionCreater.xaml
    /// </summary>
    public partial class SectionCreater : Window
    {
        /// <summary>
        /// Only loads the XAML; the embedded SectionViewer holds a null GeometricSection until
        /// SetData is called on it.
        /// </summary>
        public SectionCreater()
        {
            InitializeComponent();

        }
    }
}

using ZENTEZO.Geometry;
using ZENTEZO.Geometry.ColdFormed;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using SectionDesigner.General;
using ZENTEZO.Editor.General.Sections.ColdFormEditors;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.Usermakros.Tools;
using ZENTEZO.Editor.Sections.HotRolledEditors;
using ZENTEZO.Structures;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Models.StructureFrameModels;
using Structures = SectionDesigner.Geometry;
using System.Windows;
using Midas.Inc;
using GeoPoint = SectionDesigner.Geometry.GeoPoint;
using SectionDesigner.Geometry;
using SectionDesigner.Command;
using SectionDesigner.ToolView;
using System.Windows.Shapes;
using SectionDesigner.General.DrawControls.Selectors;
using SectionDesigner.Command.DrawItemCommands;
using System.IO;
using SectionDesigner.Geometry.Primitive2d;
using Point = SectionDesigner.Geometry.Point;
using Path = System.IO.Path;

namespace ZENTEZO.Editor.General.SectionEditors
{
    /// <summary>
    /// Interaction logic for SectionEditor.xaml
    /// </summary>
    public partial class SectionEditor : UserControl
    {
        /// <summary>
        /// The constructor only loads the XAML, an empty grid; the control keeps no state of its
        /// own, so separate instances behave the same.
        /// </summary>
        public SectionEditor()
        {
            InitializeComponent();
        }
       

    }
}

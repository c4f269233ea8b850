using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.StructureElements.Walls;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Walls
{
    /// <summary>
    /// Interaction logic for WallEditor.xaml
    /// </summary>
    [EditorType(typeof(Wall2PH))]
    public partial class WallEditor : UserControl, IEditorControl
    {
        public WallEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registered for Wall2PH through EditorType. The selection passed in is not used.
        /// </summary>
        public void SetSource(params object[] objects)
        {
        }

        /// <summary>
        /// Null header, as in ShearWallEditor.
        /// </summary>
        public string Header => null;
    }
}

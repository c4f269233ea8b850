using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Walls;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Walls
{
    /// <summary>
    /// Interaction logic for ShearWallEditor.xaml
    /// </summary>
    [EditorType(typeof(Structures.StructureElements.ShearWalls.ShearWall2PH))]
    public partial class ShearWallEditor : UserControl, IEditorControl
    {
        public ShearWallEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registered for ShearWall2PH through EditorType. The objects passed in are not read.
        /// </summary>
        public void SetSource(params object[] objects)
        {
        }

        /// <summary>
        /// Returns null, not a title string as DoorEditor does.
        /// </summary>
        public string Header => null;
    }
}

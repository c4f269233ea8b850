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
        /// Registered for Wall2PH through EditorType: the size editor edits the selected walls.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            editor_size.SetData(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.OfType<Wall2PH>(objects)));
        }

        /// <summary>
        /// Null header, as in ShearWallEditor.
        /// </summary>
        public string Header => null;
    }
}

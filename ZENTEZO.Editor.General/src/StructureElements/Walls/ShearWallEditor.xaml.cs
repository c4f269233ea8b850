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
        /// Registered for ShearWall2PH through EditorType: the size and restraint editors edit the
        /// selected walls.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            var walls = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.OfType<Structures.StructureElements.ShearWalls.ShearWall2PH>(objects));
            editor_size.SetData(walls);
            editor_restraint.setdata(walls);
        }

        /// <summary>
        /// Returns null, not a title string as DoorEditor does.
        /// </summary>
        public string Header => null;
    }
}

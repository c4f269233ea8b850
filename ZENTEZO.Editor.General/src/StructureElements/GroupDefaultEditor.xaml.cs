/*
 * Group defaults editor registered through EditorType for StructureGroup. It shows a fixed header,
 * but SetSource ignores the objects it receives, so the panel shows only what its XAML defines.
 */
using DevExpress.Xpf.Bars;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.ShearWalls;
using ZENTEZO.Structures.StructureElements.Walls;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements
{
    /// <summary>
    /// Interaction logic for GroupDefaultEditor.xaml
    /// </summary>
    [EditorType(typeof(StructureGroup))]
    public partial class GroupDefaultEditor : UserControl, IEditorControl
    {
        public GroupDefaultEditor()
        {
            InitializeComponent();
        }
        public string Header => "Grup Varsayımları";

        public void SetSource(params object[] objects)
        {
        }
    }
}

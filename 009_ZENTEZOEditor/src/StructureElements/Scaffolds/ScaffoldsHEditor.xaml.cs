using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.StructureGroups.Scaffolds;
using ZENTEZO.Editor.StructureElements.Stairs;
using ZENTEZO.Editor.General.Sections;
using ZENTEZO.Editor.StructureElements.Trusses;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.StructureElements.Trusses.GeneralTrussEditors;

namespace ZENTEZO.Editor.StructureElements.Scaffolds
{
    public partial class ScaffoldsHEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// Carries no EditorType attribute; ScaffoldsHEditornew is the panel tagged for ScaffoldH
        /// and shares most of this layout.
        /// </summary>
        public ScaffoldsHEditor()
        {
            InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {
        }

        public string Header => null;
    }
}

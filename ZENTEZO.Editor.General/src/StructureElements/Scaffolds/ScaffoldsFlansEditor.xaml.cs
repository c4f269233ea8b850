/*
 * Fills the flange scaffold panel. The size panel is set here, and every other sub-panel is set
 * through ScaffoldsHEditornew.SetScaffoldBases, which also binds the named controls it finds in
 * this editor. Nothing is set when no ScaffoldFlans is given.
 */
using System.Linq;
using ZENTEZO.Structures.Usermakros;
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
    [EditorType(typeof(ZENTEZO.Structures.StructureGroups.Scaffolds.ScaffoldFlans))]
    public partial class ScaffoldsFlansEditor : UserControl, IEditorControl
    {
        public ScaffoldsFlansEditor()
        {
            InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {
            var scaffolds = objects.OfType<ScaffoldFlans>().ToArray();
            // Returning early also keeps SetScaffolds from reading the first item of an empty
            // array.
            if (scaffolds.Length == 0)
                return;
            editor_size.SetData(scaffolds);
            ScaffoldsHEditornew.SetScaffoldBases(this, scaffolds, editor_design, editor_wind, editor_brace, editor_truss, editor_trusssection, editor_kalas, editor_stairsize);
        }

        public string Header => null;
    }
}

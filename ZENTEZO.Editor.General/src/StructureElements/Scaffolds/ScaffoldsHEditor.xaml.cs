/*
 * Fills the panel for the older scaffolds by calling each sub-panel's ScaffoldsH_Eski overload
 * directly instead of the shared SetScaffoldBases. It then lets SetScaffolds bind whichever named
 * controls and properties this editor and these scaffolds both have.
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
    [EditorType(typeof(ScaffoldsH_Eski))]
    public partial class ScaffoldsHEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// The panel of the older scaffolds (ScaffoldsH_Eski); ScaffoldsHEditornew is the panel of
        /// ScaffoldH and shares most of this layout.
        /// </summary>
        public ScaffoldsHEditor()
        {
            InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {
            // The older scaffolds (ScaffoldsH_Eski).
            var scaffolds = objects.OfType<ScaffoldsH_Eski>().ToArray();
            if (scaffolds.Length == 0)
                return;
            editor_design.SetData(scaffolds);
            editor_wind.SetData(scaffolds);
            editor_size.SetData(scaffolds);
            editor_brace.Setdata(scaffolds);
            editor_truss.SetData(scaffolds);
            // Unlike SetScaffoldBases, this passes the truss and stair objects on without checking
            // for null entries.
            editor_trusssection.Setdata(scaffolds.Select(s => s.propertytruss).ToArray(), scaffolds);
            editor_stairsize.Setdata(scaffolds.Select(s => s.stairproperty).ToArray(), scaffolds);
            editor_kalas.SetData(scaffolds);
            // Runs last and needs a non-empty array, which the early return above ensures.
            ScaffoldsHEditornew.SetScaffolds(this, scaffolds);
        }

        public string Header => null;
    }
}

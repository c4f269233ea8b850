/*
 * Binds four offset boxes to the selected braces' HorizontalOfset1 to HorizontalOfset4 values, and
 * asks for those braces to be redrawn when an edited value changes.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using ZENTEZO.Structures.StructureGroups.BraceGroups;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.BeamGroups.BraceEditors
{
    public partial class BracePlaneOfsetEditor : UserControl
    {
        /// <summary>
        /// Stored by SetData so the redraw request can name the edited braces; it stays null until
        /// SetData runs.
        /// </summary>
        BraceGroup[] bracesobjects;
        public BracePlaneOfsetEditor()
        {
            InitializeComponent();
        }
        public void SetData(BraceGroup[] braces)
        {
            bracesobjects = braces;
            // The in-plane offsets of the brace ends, for every brace.
            box_h1.DataContext = new MultiValueProperty(nameof(BraceGroup.HorizontalOfset1), braces);
            box_h2.DataContext = new MultiValueProperty(nameof(BraceGroup.HorizontalOfset2), braces);
            box_h3.DataContext = new MultiValueProperty(nameof(BraceGroup.HorizontalOfset3), braces);
            box_h4.DataContext = new MultiValueProperty(nameof(BraceGroup.HorizontalOfset4), braces);
        }
        /// <summary>
        /// Each change reported by an offset editor asks for a redraw of the braces from the last
        /// SetData call.
        /// </summary>
        private void editor_PropertyValueChanged(PropertyCahngedInfo o)
        {
            EditorServises.RequestRedraw(this, bracesobjects);
        }

        public float[] MidOfsets { get => null; set { } }
    }
}

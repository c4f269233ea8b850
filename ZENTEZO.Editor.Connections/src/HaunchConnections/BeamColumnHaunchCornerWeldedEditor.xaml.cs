/*
 * Fills the sub-editors of a welded beam-to-column haunch corner from one selected
 * BeamColumnHaunchCornerWelded. It shows the bracketing offset in a text box and passes the
 * cutting line, the haunch size, four stiffener groups and the web plate to their child editors.
 * No end plate or bolt editor is set here.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;

namespace ZENTEZO.Editor.Connections.HaunchConnections
{
    public partial class BeamColumnHaunchCornerWeldedEditor : UserControl, IEditorControl
    {
        #region variables
        #endregion
        #region Function
        /// <summary>
        /// Define the instance of editor
        /// </summary>
        public BeamColumnHaunchCornerWeldedEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Saving 
        /// </summary>
        /// <param name="objects"></param>
        public void SetSource(params object[] objects)
        {
            // Only objects[0] is used; it must exist and be a BeamColumnHaunchCornerWelded, or the
            // index or the cast throws.
            BeamColumnHaunchCornerWelded derivedClassPolygon = (BeamColumnHaunchCornerWelded)objects[0];
            // Copies the offset once as text through ToString with no format; no binding is set by
            // this line.
            textbox_berkitmeofset.Text = derivedClassPolygon.BracketingOffsetFromHunchEnd.ToString();
            editor_topplate.SetSource(derivedClassPolygon.Column_Haunch_Cutting_Line);
            editor_hounchsize.SetSource(derivedClassPolygon.Haunch_Size);
            editor_stiffener_top.SetSource(derivedClassPolygon.Stiffener_TopTriple);
            editor_stiffener_mid.SetSource(derivedClassPolygon.Stiffener_InnerColumnBigPlate);
            editor_stiffener_bottom.SetSource(derivedClassPolygon.Stiffener_BottomTriple);
            editor_stiffener_beam.SetSource(derivedClassPolygon.Stiffener_BeamTriple);
            editor_webplate_size.SetSource(derivedClassPolygon.WebPlate);
        }
        public string Header
        {
            get;
        }
        #endregion
    }
}

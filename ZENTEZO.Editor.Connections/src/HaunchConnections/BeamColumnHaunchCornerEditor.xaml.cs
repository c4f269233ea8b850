/*
 * Fills the sub-editors of a beam-to-column haunch corner from one selected
 * BeamColumnHaunchCorner. SetSource hands the end plate, the haunch cutting line, the haunch size,
 * the four stiffener groups and the web plate each to its own child editor. The same end plate and
 * its Bolt then feed the two bolt editors.
 */
using System.Windows.Controls;
using ZENTEZO.Editor.General;

namespace ZENTEZO.Editor.Connections.HaunchConnections
{
    public partial class BeamColumnHaunchCornerEditor : UserControl, IEditorControl
    {
        #region variables
        #endregion
        #region Function
        /// <summary>
        /// Define the instance of editor
        /// </summary>
        public BeamColumnHaunchCornerEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Saving 
        /// </summary>
        /// <param name="objects"></param>
        public void SetSource(params object[] objects)
        {
            // Only objects[0] is read, so the selection must hold at least one object and that
            // object must be a BeamColumnHaunchCorner; otherwise the index or the cast throws, and
            // any further selected objects are ignored.
            BeamColumnHaunchCorner derivedClassPolygon = (BeamColumnHaunchCorner)objects[0];
            editor_endplate.SetSource(derivedClassPolygon.End_Plate);
            editor_topplate.SetSource(derivedClassPolygon.Column_Haunch_Cutting_Line);
            editor_hounchsize.SetSource(derivedClassPolygon.Haunch_Size);
            editor_stiffener_top.SetSource(derivedClassPolygon.Stiffener_TopTriple);
            editor_stiffener_mid.SetSource(derivedClassPolygon.Stiffener_InnerColumnBigPlate);
            editor_stiffener_bottom.SetSource(derivedClassPolygon.Stiffener_BottomTriple);
            editor_stiffener_beam.SetSource(derivedClassPolygon.Stiffener_BeamTriple);
            editor_webplate_size.SetSource(derivedClassPolygon.WebPlate);
            bolt_editor.SetSource(derivedClassPolygon.End_Plate);
            bolt_property_editor.SetSource(derivedClassPolygon.End_Plate.Bolt);
        }
        public string Header
        {
            get;
        }
        #endregion
    }
}

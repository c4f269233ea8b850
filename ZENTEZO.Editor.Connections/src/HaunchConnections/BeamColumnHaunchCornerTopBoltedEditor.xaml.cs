/*
 * Fills the sub-editors of a top-bolted beam-to-column haunch corner from one selected
 * BeamColumnHaunchCornerTopBolted. SetSource passes the end plate, the haunch size, three
 * stiffener groups and the web plate to their child editors. It then gives the same end plate to
 * the bolt editor and that plate's Bolt to the bolt property editor.
 */
using System.Windows.Controls;
using ZENTEZO.Editor.General;

namespace ZENTEZO.Editor.Connections.HaunchConnections
{
    public partial class BeamColumnHaunchCornerTopBoltedEditor : UserControl, IEditorControl
    {
        #region variables
        #endregion
        #region Function
        /// <summary>
        /// Define the instance of editor
        /// </summary>
        public BeamColumnHaunchCornerTopBoltedEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Saving 
        /// </summary>
        /// <param name="objects"></param>
        public void SetSource(params object[] objects)
        {
            // Only the first selected object is used; it must exist and be a
            // BeamColumnHaunchCornerTopBolted, or the index or the cast throws.
            BeamColumnHaunchCornerTopBolted derivedClassPolygon = (BeamColumnHaunchCornerTopBolted)objects[0];
            editor_endplate.SetSource(derivedClassPolygon.End_Plate);
            editor_hounchsize.SetSource(derivedClassPolygon.Haunch_Size);
            editor_stiffener_mid.SetSource(derivedClassPolygon.Stiffener_InnerColumnBigPlate);
            editor_stiffener_bottom.SetSource(derivedClassPolygon.Stiffener_BottomTriple);
            editor_stiffener_beam.SetSource(derivedClassPolygon.Stiffener_BeamTriple);
            editor_webplate_size.SetSource(derivedClassPolygon.WebPlate);
            bolt_editor.SetSource(derivedClassPolygon.End_Plate);
            // End_Plate must not be null here, because its Bolt is read directly.
            bolt_property_editor.SetSource(derivedClassPolygon.End_Plate.Bolt);
        }
        public string Header
        {
            get;
        }
        #endregion
    }
}

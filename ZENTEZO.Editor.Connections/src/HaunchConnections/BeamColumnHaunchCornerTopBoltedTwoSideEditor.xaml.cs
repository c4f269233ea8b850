/*
 * Fills the sub-editors of a two-sided top-bolted beam-to-column haunch corner from one selected
 * BeamColumnHaunchCornerTopBoltedTwoSide. SetSource gives the end plate, the haunch size, three
 * stiffener groups and the web plate to their child editors. The end plate goes to the bolt editor
 * as well, and its Bolt goes to the bolt property editor.
 */
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionTypes.HaunchConnections;

namespace ZENTEZO.Editor.Connections.HaunchConnections
{
    public partial class BeamColumnHaunchCornerTopBoltedTwoSideEditor : UserControl, IEditorControl
    {
        #region variables
        #endregion
        #region Function
        /// <summary>
        /// Define the instance of editor
        /// </summary>
        public BeamColumnHaunchCornerTopBoltedTwoSideEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Saving 
        /// </summary>
        /// <param name="objects"></param>
        public void SetSource(params object[] objects)
        {
            // Reads objects[0] only, which must be present and of this type, or the index or the
            // cast throws; later selected objects are ignored.
            BeamColumnHaunchCornerTopBoltedTwoSide derivedClassPolygon = (BeamColumnHaunchCornerTopBoltedTwoSide)objects[0];
            editor_endplate.SetSource(derivedClassPolygon.End_Plate);
            editor_hounchsize.SetSource(derivedClassPolygon.Haunch_Size);
            editor_stiffener_mid.SetSource(derivedClassPolygon.Stiffener_InnerColumnBigPlate);
            editor_stiffener_bottom.SetSource(derivedClassPolygon.Stiffener_BottomTriple);
            editor_stiffener_beam.SetSource(derivedClassPolygon.Stiffener_BeamTriple);
            editor_webplate_size.SetSource(derivedClassPolygon.WebPlate);
            bolt_editor.SetSource(derivedClassPolygon.End_Plate);
            // Relies on End_Plate being non-null, since its Bolt is read without a check.
            bolt_property_editor.SetSource(derivedClassPolygon.End_Plate.Bolt);
        }
        public string Header
        {
            get;
        }
        #endregion
    }
}

using System.Windows.Controls;
using ZENTEZO.Editor.General;

namespace ZENTEZO.Editor.Connections.HaunchConnections
{
    public partial class BeamBeamApexHaunchBottomPlateEditor : UserControl, IEditorControl
    {
        #region variables
        #endregion
        #region Function
        /// <summary>
        /// Define the instance of editor
        /// </summary>
        public BeamBeamApexHaunchBottomPlateEditor()
        {
            // Builds five sections: end plate, haunch size, stiffener, bolt properties and bolts.
            InitializeComponent();
        }
        /// <summary>
        /// Saving 
        /// </summary>
        /// <param name="objects"></param>
        public void SetSource(params object[] objects)
        {
            // The cast throws if objects[0] is missing or of another type.
            BeamBeamApexHaunchBottomPlate derivedClassPolygon = (BeamBeamApexHaunchBottomPlate)objects[0];
            editor_endplate.SetSource(derivedClassPolygon.End_Plate);
            editor_hounchsize.SetSource(derivedClassPolygon.Haunch_Size);
            editor_stiffener_size.SetSource(derivedClassPolygon.Stiffener_InnerTriple);
            // The bolt layout editor takes the whole end plate, not the bolt.
            bolt_editor.SetSource(derivedClassPolygon.End_Plate);
            // Reads End_Plate.Bolt, so a null End_Plate throws NullReferenceException here. By
            // then the earlier sub-editors have already been given their parts.
            bolt_property_editor.SetSource(derivedClassPolygon.End_Plate.Bolt);
        }
        /// <summary>
        /// Unassigned, so always null.
        /// </summary>
        public string Header
        {
            get;
        }
        #endregion
    }
}

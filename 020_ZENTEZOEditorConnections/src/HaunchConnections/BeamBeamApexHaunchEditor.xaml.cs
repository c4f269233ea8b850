using System.Windows.Controls;
using ZENTEZO.Editor.General;

namespace ZENTEZO.Editor.Connections.HaunchConnections
{
    public partial class BeamBeamApexHaunchEditor : UserControl, IEditorControl
    {
        #region variables
        #endregion
        #region Function
        /// <summary>
        /// Define the instance of editor
        /// </summary>
        public BeamBeamApexHaunchEditor()
        {
            // Builds the same five sections as the bottom-plate apex editor.
            InitializeComponent();
        }
        /// <summary>
        /// Saving 
        /// </summary>
        /// <param name="objects"></param>
        public void SetSource(params object[] objects)
        {
            // Needs a BeamBeamApexHaunch in objects[0]. Otherwise the cast or the indexing throws.
            BeamBeamApexHaunch derivedClassPolygon = (BeamBeamApexHaunch)objects[0];
            editor_endplate.SetSource(derivedClassPolygon.End_Plate);
            editor_hounchsize.SetSource(derivedClassPolygon.Haunch_Size);
            editor_stiffener_size.SetSource(derivedClassPolygon.Stiffener_InnerTriple);
            // Gets the end plate, not its bolt, because the layout depends on the plate.
            bolt_editor.SetSource(derivedClassPolygon.End_Plate);
            // Dereferences End_Plate, so a null End_Plate fails here after the earlier calls have
            // run.
            bolt_property_editor.SetSource(derivedClassPolygon.End_Plate.Bolt);
        }
        /// <summary>
        /// Never set; returns null.
        /// </summary>
        public string Header
        {
            get;
        }
        #endregion
    }
}

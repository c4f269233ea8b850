using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    [EditorType(typeof(PartPlateFrameEndRectangle))]
    public partial class GeneralEndPlateEditor : UserControl, IEditorControl
    {
        #region variables
        #endregion
        #region Function
        /// <summary>
        /// Define the instance of editor
        /// </summary>
        public GeneralEndPlateEditor()
        {
            // Builds the size sub-editor and the offset text box.
            InitializeComponent();
        }
        /// <summary>
        /// Saving 
        /// </summary>
        /// <param name="objects"></param>
        public void SetSource(params object[] objects)
        {
            // Only the size sub-editor receives the part. The offset text box is not filled from
            // it.
            PartPlateFrameEndRectangle derivedClassPolygon = (PartPlateFrameEndRectangle)objects[0];
            editor_size.SetSource(derivedClassPolygon);
        }
        /// <summary>
        /// Stays null, as no code sets it.
        /// </summary>
        public string Header
        {
            get;
        }
        #endregion
    }
}

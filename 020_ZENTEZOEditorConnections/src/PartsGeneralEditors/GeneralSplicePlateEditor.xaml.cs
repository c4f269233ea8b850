using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    [EditorType(typeof(SplicePlate))]
    public partial class GeneralSplicePlateEditor : System.Windows.Controls.UserControl, IEditorControl
    {
        #region variables
        #endregion
        #region Overrided Methods

        #endregion
        #region Function
        /// <summary>
        /// Define the instance of editor
        /// </summary>
        public GeneralSplicePlateEditor()
        {
            // Builds the accordion holding the splice sub-editor, editor_splice.
            InitializeComponent();
        }
        /// <summary>
        /// Saving 
        /// </summary>
        /// <param name="objects"></param>
        public void SetSource(params object[] objects)
        {
            // Only the first element is read; further arguments are ignored. A wrong type throws
            // InvalidCastException, and null passes the cast and reaches the sub-editor.
            SplicePlate derivedClassPolygon = (SplicePlate)objects[0];
            editor_splice.SetSource(derivedClassPolygon);
        }
        /// <summary>
        /// No code here sets Header, so it stays null.
        /// </summary>
        public string Header
        {
            get;
        }
        #endregion
    }
}

using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    [EditorType(typeof(BraceGusset))]
    public partial class GeneralBracePlateEditor : UserControl, IEditorControl
    {
        #region variables
        #endregion
        #region Function
        /// <summary>
        /// Define the instance of editor
        /// </summary>
        public GeneralBracePlateEditor()
        {
            // Builds the accordion holding the gusset plate sub-editor.
            InitializeComponent();
        }
        /// <summary>
        /// Saving 
        /// </summary>
        /// <param name="objects"></param>
        public void SetSource(params object[] objects)
        {
            // The whole BraceGusset goes to the sub-editor. An empty array or a non-BraceGusset
            // argument throws.
            BraceGusset derivedClassPolygon = (BraceGusset)objects[0];
            editor_gussetplate.SetSource(derivedClassPolygon);
        }
        /// <summary>
        /// Left unassigned, so callers get null.
        /// </summary>
        public string Header
        {
            get;
        }
        #endregion
    }
}

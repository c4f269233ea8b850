/*
 * Hands every selected PipeBracePlate to the pipe plate sub-editor. This matches the type that the
 * EditorType attribute names.
 */
using System.Linq;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    [EditorType(typeof(PipeBracePlate))]
    public partial class GeneralPipePlateEditor : UserControl, IEditorControl
    {
        #region variables
        #endregion
        #region Function
        /// <summary>
        /// Define the instance of editor
        /// </summary>
        public GeneralPipePlateEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Saving 
        /// </summary>
        /// <param name="objects"></param>
        public void SetSource(params object[] objects)
        {
            // OfType removes nulls and non-matching objects; with no match, an empty array is
            // passed on.
            editor_pipeplate.SetData(objects.OfType<PipeBracePlate>().ToArray());
        }
        public string Header
        {
            get;
        }
        #endregion
    }
}

/*
 * Passes every selected BraceGusset to the gusset plate sub-editor. BraceGusset is the same type
 * that the EditorType attribute names.
 */
using System.Linq;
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
            InitializeComponent();
        }
        /// <summary>
        /// Saving 
        /// </summary>
        /// <param name="objects"></param>
        public void SetSource(params object[] objects)
        {
            // OfType drops nulls and objects of other types; if nothing matches, SetData still
            // gets an empty array.
            editor_gussetplate.SetData(objects.OfType<BraceGusset>().ToArray());
        }
        public string Header
        {
            get;
        }
        #endregion
    }
}

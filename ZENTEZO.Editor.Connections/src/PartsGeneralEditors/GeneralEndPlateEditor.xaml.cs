/*
 * Passes every selected PartPlateFrameEndRectangle to the size sub-editor. This is the type that
 * the EditorType attribute on the class names.
 */
using System.Linq;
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
            InitializeComponent();
        }
        /// <summary>
        /// Saving 
        /// </summary>
        /// <param name="objects"></param>
        public void SetSource(params object[] objects)
        {
            // Nulls and other types are filtered out by OfType; a selection with no match still
            // reaches SetData as an empty array.
            editor_size.SetData(objects.OfType<PartPlateFrameEndRectangle>().ToArray());
        }
        public string Header
        {
            get;
        }
        #endregion
    }
}

/*
 * Passes every selected SplicePlate to the splice sub-editor. SplicePlate is the same type that
 * the EditorType attribute on the class names.
 */
using System.Linq;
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
            InitializeComponent();
        }
        /// <summary>
        /// Saving 
        /// </summary>
        /// <param name="objects"></param>
        public void SetSource(params object[] objects)
        {
            // OfType filters out nulls and other types, so an empty array reaches SetData when
            // nothing matches.
            editor_splice.SetData(objects.OfType<SplicePlate>().ToArray());
        }
        public string Header
        {
            get;
        }
        #endregion
    }
}

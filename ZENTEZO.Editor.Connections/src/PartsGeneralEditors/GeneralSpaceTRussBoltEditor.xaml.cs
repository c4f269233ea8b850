/*
 * Passes every selected TrussJointSphereBolt to the space truss sub-editor. TrussJointSphereBolt
 * is the same type that the EditorType attribute on the class names, so the selection is filtered
 * down to it.
 */
using System.Linq;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.SpaceTrussParts;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    [EditorType(typeof(TrussJointSphereBolt))]
    public partial class GeneralSpaceTRussBoltEditor : System.Windows.Controls.UserControl, IEditorControl
    {
        #region variables
        #endregion
        #region Overrided Methods

        #endregion
        #region Function
        /// <summary>
        /// Define the instance of editor
        /// </summary>
        public GeneralSpaceTRussBoltEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Saving 
        /// </summary>
        /// <param name="objects"></param>
        public void SetSource(params object[] objects)
        {
            // OfType skips nulls and objects of any other type, and SetData receives an empty
            // array when none remain.
            spacetrusseditor.SetData(objects.OfType<TrussJointSphereBolt>().ToArray());
        }
        public string Header
        {
            get;
        }
        #endregion
    }
}

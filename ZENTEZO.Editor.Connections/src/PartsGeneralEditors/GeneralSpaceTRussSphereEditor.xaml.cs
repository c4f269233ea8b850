/*
 * Hands every selected TrussJointSphere to the space truss sub-editor. This is the type that the
 * EditorType attribute names.
 */
using System.Linq;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.SpaceTrussParts;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    [EditorType(typeof(TrussJointSphere))]
    public partial class GeneralSpaceTRussSphereEditor : System.Windows.Controls.UserControl, IEditorControl
    {
        #region variables
        #endregion
        #region Function
        /// <summary>
        /// Define the instance of editor
        /// </summary>
        public GeneralSpaceTRussSphereEditor()
        {
            InitializeComponent();
        }
        #endregion
        /// <summary>
        /// Saving 
        /// </summary>
        /// <param name="objects"></param>
        public void SetSource(params object[] objects)
        {
            // Nulls and objects of other types are dropped by OfType; if none match, SetData still
            // gets an empty array.
            spacetrusseditor.SetData(objects.OfType<TrussJointSphere>().ToArray());
        }
        public string Header
        {
            get;
        }
    }
}

/*
 * Hands every selected PartStiffener to the stiffener sub-editor. This is the type that the
 * EditorType attribute names.
 */
using System.Linq;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    [EditorType(typeof(PartStiffener))]
    public partial class GeneralStiffenerEditor : UserControl, IEditorControl
    {
        #region variables
        #endregion
        #region Function
        /// <summary>
        /// Define the instance of editor
        /// </summary>
        public GeneralStiffenerEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Saving 
        /// </summary>
        /// <param name="objects"></param>
        public void SetSource(params object[] objects)
        {
            // OfType drops nulls and non-stiffener objects; with no match, setdata gets an empty
            // array.
            editor_stiffener.setdata(objects.OfType<PartStiffener>().ToArray());
        }
        public string Header
        {
            get;
        }
        #endregion
    }
}

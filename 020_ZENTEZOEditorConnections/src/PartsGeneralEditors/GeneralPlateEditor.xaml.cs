using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    [EditorType(typeof(PartPlate))]
    public partial class GeneralPlateEditor : UserControl, IEditorControl
    {
        #region variables
        #endregion
        #region Function
        /// <summary>
        /// Define the instance of editor
        /// </summary>
        public GeneralPlateEditor()
        {
            // Builds the accordion holding the thickness text box.
            InitializeComponent();
        }
        /// <summary>
        /// Saving 
        /// </summary>
        /// <param name="objects"></param>
        public void SetSource(params object[] objects)
        {
            // The cast still throws for an empty array or a non-PartPlate argument. The value is
            // not passed to any control.
            PartPlate derivedClassPolygon = (PartPlate)objects[0];
        }
        /// <summary>
        /// Always null, because nothing assigns it.
        /// </summary>
        public string Header
        {
            get;
        }
        #endregion
    }
}

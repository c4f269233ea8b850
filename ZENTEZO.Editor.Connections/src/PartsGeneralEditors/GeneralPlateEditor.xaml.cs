using System.Linq;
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
            // The thickness box shows the plates' thickness and writes an edit to all of them.
            var plates = objects.OfType<PartPlate>().ToArray();
            if (plates.Length == 0)
                return;
            textbox_thickness.SetBinding(TextBox.TextProperty, this.GetPropertyValue<PartPlate, float>(plates, p => p.Thickness).ToBinding());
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

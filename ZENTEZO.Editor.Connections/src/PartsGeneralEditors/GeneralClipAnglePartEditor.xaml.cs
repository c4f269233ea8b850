/*
 * A WPF user control registered through EditorType as the editor for PartClipAngle parts;
 * SetSource forwards the clip angles among the given objects to the editor_angle child.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using ZENTEZO.Editor.General;

using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;



namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    #region FramePart
    /// <summary>
    /// Interaction logic for GeneralClipAnglePartEditor.xaml
    /// </summary>
    [EditorType(typeof(PartClipAngle))]
    public partial class GeneralClipAnglePartEditor : UserControl , IEditorControl
    {
        /// <summary>
        /// Returns a fixed caption, the same for every instance and selection.
        /// </summary>
        public string Header { get => "Kuvüet Parçası Kayıt"; }
        public GeneralClipAnglePartEditor ()
        {
            InitializeComponent ();
        }
        public void SetSource (params object[] objects)
        {
            // Objects of other types are dropped; with none left, an empty array is still passed
            // on.
            editor_angle.SetData(objects.OfType<PartClipAngle>().ToArray());
        }
      
    }

   
    #endregion
}

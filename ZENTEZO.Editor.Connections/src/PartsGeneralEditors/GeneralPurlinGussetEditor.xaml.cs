/*
 * Edits girt and purlin gussets through editor_size, which SetSource feeds with both the filtered
 * gussets and the raw selection it was given.
 */
using System.Linq;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    [EditorType(typeof(GirtPurlinGusset))]
    public partial class GeneralPurlinGussetEditor : UserControl, IEditorControl
    {
        public GeneralPurlinGussetEditor()
        {
            this.InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
            // The second argument is the whole unfiltered array, so editor_size also receives
            // objects that are not GirtPurlinGusset.
            editor_size.SetData(objects.OfType<GirtPurlinGusset>().ToArray(), objects);
        }

        public string Header => "پیچ فشاری پوششی";
    }
}

/*
 * Edits shear plates: SetSource gives every PartShearPlate it receives to editor_splice and, when
 * at least one is present, renames the explorer's expander to "Shear Plate".
 */
using System.Linq;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    [EditorType(typeof(PartShearPlate))]
    public partial class GeneralShearPlateEditor : UserControl, IEditorControl
    {
        public GeneralShearPlateEditor()
        {
            this.InitializeComponent();
        }


        public void SetSource(params object[] objects)
        {
            // SetData runs first, even for an empty selection. The expander caption changes
            // afterwards, and only when a match exists; otherwise it keeps its XAML text.
            editor_splice.SetData(objects.OfType<PartShearPlate>().ToArray());
            // Index 0 is the only AccordionItem in the XAML.
            if (objects.OfType<PartShearPlate>().Any())
                this.explorer.SetExpanderText(0, "Shear Plate");
        }

        public string Header => "پیچ اتصال پولیت فک قاب";
    }
}

/*
 * Edits full-depth shear plates in the same way as the shear plate editor: each
 * PartShearPlateFullDepth goes to editor_splice, and the explorer's first expander is titled
 * "Shear Plate" when any is present.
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
    [EditorType(typeof(PartShearPlateFullDepth))]
    public partial class GeneralShearPlateFullEditor : UserControl, IEditorControl
    {
        public GeneralShearPlateFullEditor()
        {
            this.InitializeComponent();
        }


        public void SetSource(params object[] objects)
        {
            // The selection is filtered twice, once for SetData and once for Any. With no
            // full-depth plate selected, the expander keeps its XAML caption.
            editor_splice.SetData(objects.OfType<PartShearPlateFullDepth>().ToArray());
            // Index 0 is the only AccordionItem in the XAML.
            if (objects.OfType<PartShearPlateFullDepth>().Any())
                this.explorer.SetExpanderText(0, "Shear Plate");
        }

        public string Header => "پیچ اتصال تمام ارتفاع";
    }
}

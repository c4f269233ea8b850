/*
 * WPF user control tagged by EditorType with PartShearPlate that feeds each PartShearPlate among
 * SetSource's arguments to the editor_splice child control. Per part it calls the nameless
 * Initialize overload first, then named calls for Material and Bolt, sets the first expander's
 * text, and finishes with Rotation, TopBeveling, BottomBeveling and UseSlot.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// General editor for item <see cref="PartShearPlate"/>.
    /// </summary>
    [EditorType(typeof(PartShearPlate))]
    public partial class GeneralShearPlateEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public GeneralShearPlateEditor()
        {
            // Creates editor_splice and explorer from the XAML, both of which SetSource uses.
            InitializeComponent();
        }

        /// <summary>
        /// Sets source.
        /// </summary>
        /// <param name="objects"></param>
        public void SetSource(params object[] objects)
        {
            foreach (var obj in objects)
                {
                // Objects that are not PartShearPlate, including null, are skipped; several
                // matching parts repeat the sequence, and the expander text is set again each
                // time.
                if (obj is PartShearPlate part)
                    {
                    this.editor_splice.Initialize(this, part);
                    this.editor_splice.Initialize(this, part, nameof(PartShearPlate.Material));
                    this.editor_splice.Initialize(this, part, nameof(PartShearPlate.Bolt));
                    // Sets the expander at index 0 of explorer to a fixed caption that does not
                    // depend on the part; it runs only when at least one PartShearPlate is
                    // present.
                    this.explorer.SetExpanderText(0, "Shear Plate");
                    this.editor_splice.Initialize(this, part, nameof(PartShearPlate.Rotation));
                    this.editor_splice.Initialize(this, part, nameof(PartShearPlate.TopBeveling));
                    this.editor_splice.Initialize(this, part, nameof(PartShearPlate.BottomBeveling));
                    this.editor_splice.Initialize(this, part, nameof(PartShearPlate.UseSlot));
                }
            }
        }

        /// <summary>
        /// Header text. Header can be used for appending editors to the expander control.
        /// </summary>
        public string Header => "";
    }
}

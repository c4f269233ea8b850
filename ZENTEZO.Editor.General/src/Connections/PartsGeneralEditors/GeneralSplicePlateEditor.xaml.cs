/*
 * WPF user control tagged by EditorType with SplicePlate; SetSource passes each SplicePlate among
 * its arguments to editor_splice with seven Initialize calls, the nameless overload first and then
 * Material, Bolt, Rotation, the two bevelings and Duplicate. Unlike the shear plate editors it
 * sets no expander text and ends with Duplicate instead of UseSlot.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// General editor for item <see cref="SplicePlate"/>.
    /// </summary>
    [EditorType(typeof(SplicePlate))]
    public partial class GeneralSplicePlateEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public GeneralSplicePlateEditor()
        {
            // Creates editor_splice from the XAML before SetSource can use it.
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
                // The type test skips nulls and other objects; with several SplicePlate parts the
                // sequence repeats on the one editor_splice.
                if (obj is SplicePlate part)
                    {
                    // The nameless overload runs before any named property call.
                    this.editor_splice.Initialize(this, part);
                    this.editor_splice.Initialize(this, part, nameof(SplicePlate.Material));
                    this.editor_splice.Initialize(this, part, nameof(SplicePlate.Bolt));
                    this.editor_splice.Initialize(this, part, nameof(SplicePlate.Rotation));
                    this.editor_splice.Initialize(this, part, nameof(SplicePlate.TopBeveling));
                    this.editor_splice.Initialize(this, part, nameof(SplicePlate.BottomBeveling));
                    this.editor_splice.Initialize(this, part, nameof(SplicePlate.Duplicate));
                }
            }
        }

        /// <summary>
        /// Header text. Header can be used for appending editors to the expander control.
        /// </summary>
        public string Header => "";
    }
}

/*
 * WPF user control tagged by EditorType with PartStiffener; SetSource gives each PartStiffener
 * among its arguments to editor_stiffener through eleven Initialize calls. Nine named calls run
 * from FlangeCut through Material, the nameless overload follows, and UseSlotted is named last.
 * Header is an empty string.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// General editor for item <see cref="PartStiffener"/>.
    /// </summary>
    [EditorType(typeof(PartStiffener))]
    public partial class GeneralStiffenerEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public GeneralStiffenerEditor()
        {
            // Builds editor_stiffener from the XAML before any SetSource call can use it.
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
                // Only PartStiffener objects match; an empty array or one with no stiffeners
                // leaves editor_stiffener untouched, and several stiffeners each replay the full
                // sequence.
                if (obj is PartStiffener part)
                    {
                    this.editor_stiffener.Initialize(this, part, nameof(PartStiffener.FlangeCut));
                    this.editor_stiffener.Initialize(this, part, nameof(PartStiffener.SuperuniformLoadThreshold));
                    this.editor_stiffener.Initialize(this, part, nameof(PartStiffener.SpacingLimit));
                    this.editor_stiffener.Initialize(this, part, nameof(PartStiffener.Margins));
                    this.editor_stiffener.Initialize(this, part, nameof(PartStiffener.Location));
                    this.editor_stiffener.Initialize(this, part, nameof(PartStiffener.ClipDefinition));
                    this.editor_stiffener.Initialize(this, part, nameof(PartStiffener.Thickness));
                    this.editor_stiffener.Initialize(this, part, nameof(PartStiffener.ClipInfo));
                    this.editor_stiffener.Initialize(this, part, nameof(PartStiffener.Material));
                    // The nameless overload is the tenth call, placed between Material and
                    // UseSlotted rather than first or last.
                    this.editor_stiffener.Initialize(this, part);
                    this.editor_stiffener.Initialize(this, part, nameof(PartStiffener.UseSlotted));
                }
            }
        }

        /// <summary>
        /// Header text. Header can be used for appending editors to the expander control.
        /// </summary>
        public string Header => "";
    }
}

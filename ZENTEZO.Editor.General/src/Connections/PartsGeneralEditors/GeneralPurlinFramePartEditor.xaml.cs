/*
 * WPF user control, tagged by EditorType with GirtFramePart, whose SetSource hands each
 * GirtFramePart among the given objects to the editor_part child control. For every matching part
 * it makes eleven Initialize calls on that one child, passing itself, the part and one of ten
 * property names, then a last call with no name. Header is an empty string.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// General editor for girt frame plate.
    /// </summary>
    [EditorType(typeof(GirtFramePart))]
    public partial class GeneralPurlinFramePartEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// Contructor.
        /// </summary>
        public GeneralPurlinFramePartEditor()
        {
            // Builds the XAML-declared children, including editor_part, which SetSource
            // dereferences for every matching part.
            InitializeComponent();
        }

        /// <summary>
        /// Sets source.
        /// </summary>
        /// <param name="objects"></param>
        public void SetSource(params object[] objects)
        {
            // An empty array leaves the control untouched; when several GirtFramePart objects
            // arrive, the full call sequence repeats for each one on the same editor_part.
            foreach (var obj in objects)
                {
                // The pattern match filters by type, so null entries and objects of any other type
                // are skipped silently.
                if (obj is GirtFramePart part)
                    {
                    this.editor_part.Initialize(this, part, nameof(GirtFramePart.Height));
                    this.editor_part.Initialize(this, part, nameof(GirtFramePart.Width));
                    this.editor_part.Initialize(this, part, nameof(GirtFramePart.FlangeThickness));
                    this.editor_part.Initialize(this, part, nameof(GirtFramePart.WebThickness));
                    this.editor_part.Initialize(this, part, nameof(GirtFramePart.Material));
                    this.editor_part.Initialize(this, part, nameof(GirtFramePart.Wq));
                    this.editor_part.Initialize(this, part, nameof(GirtFramePart.Wr));
                    this.editor_part.Initialize(this, part, nameof(GirtFramePart.Facade));
                    this.editor_part.Initialize(this, part, nameof(GirtFramePart.Roof));
                    this.editor_part.Initialize(this, part, nameof(GirtFramePart.Hat));
                    // The overload without a property name comes last here, after all ten named
                    // calls.
                    this.editor_part.Initialize(this, part);
                }
            }
        }

        /// <summary>
        /// Header text. Header can be used for appending editors to the expander control.
        /// </summary>
        public string Header => "";
    }
}

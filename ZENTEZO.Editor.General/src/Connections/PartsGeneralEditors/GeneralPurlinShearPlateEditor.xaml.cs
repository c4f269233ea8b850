/*
 * WPF user control tagged by EditorType with ShearPlateAsık; SetSource passes each ShearPlateAsık
 * found in its arguments to the editor_size child control through eleven Initialize calls. The
 * nameless overload is called second, right after Material, and the remaining nine calls name the
 * part's other properties in turn. Header returns an empty string.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// General editor for girt shear plate.
    /// </summary>
    [EditorType(typeof(ShearPlateAsık))]
    public partial class GeneralPurlinShearPlateEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// Contructor.
        /// </summary>
        public GeneralPurlinShearPlateEditor()
        {
            // Creates editor_size from the XAML; SetSource needs it to exist.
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
                // The type test ignores nulls and other objects; each matching part gets the whole
                // sequence again on the same editor_size.
                if (obj is ShearPlateAsık part)
                    {
                    this.editor_size.Initialize(this, part, nameof(ShearPlateAsık.Material));
                    // The overload without a property name sits between the named calls; for each
                    // part the calls run in the order written.
                    this.editor_size.Initialize(this, part);
                    this.editor_size.Initialize(this, part, nameof(ShearPlateAsık.Thickness));
                    this.editor_size.Initialize(this, part, nameof(ShearPlateAsık.Bolt));
                    this.editor_size.Initialize(this, part, nameof(ShearPlateAsık.FlangeWebThickness));
                    this.editor_size.Initialize(this, part, nameof(ShearPlateAsık.FlangeAngle));
                    this.editor_size.Initialize(this, part, nameof(ShearPlateAsık.Roof));
                    this.editor_size.Initialize(this, part, nameof(ShearPlateAsık.Facade));
                    this.editor_size.Initialize(this, part, nameof(ShearPlateAsık.Hat));
                    this.editor_size.Initialize(this, part, nameof(ShearPlateAsık.Wq));
                    // Every named call uses nameof, so renaming a property on ShearPlateAsık
                    // changes the passed string at compile time.
                    this.editor_size.Initialize(this, part, nameof(ShearPlateAsık.Wr));
                }
            }
        }

        /// <summary>
        /// Header text. Header can be used for appending editors to the expander control.
        /// </summary>
        public string Header => "";
    }
}

/*
 * Edits PartGussetTriangleBottom parts, which the EditorType attribute lists as a one-element type
 * array. SetSource returns on null and otherwise sends the untyped objects to editor_size.
 */
using ZENTEZO.Editor.Connections.GeneralEditors;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.Operation;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using System;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// Interaction logic for GeneralGussetTriangleBottomPlateEditor.xaml
    /// </summary>
    [ZENTEZO.Editor.General.EditorType(new Type[] {
        typeof(PartGussetTriangleBottom) })]
    public partial class GeneralGussetTriangleBottomPlateEditor : UserControl, IEditorControl
    {
        public GeneralGussetTriangleBottomPlateEditor()
        {
            InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {
            if (objects == null)
                return;

            // No cast is done here, so checking the element types is left to editor_size. Header
            // is empty.
            editor_size.SetData(objects);

        }
        public string Header => "";
    }
}

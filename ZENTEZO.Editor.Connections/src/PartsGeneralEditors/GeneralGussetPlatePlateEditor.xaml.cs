/*
 * A WPF user control registered through EditorType as the editor for PartGussetPlatePlate parts.
 * SetSource keeps only the gussets among the given objects. It then wires each child control to
 * one property of all of them. Plain values are bound through GetPropertyValue and ToBinding,
 * while material and chamfers are handed to their child editors' own setters.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using ZENTEZO.Editor.General;

using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    #region FramePart
    /// <summary>
    /// Interaction logic for GussetPlatePlateEditor.xaml
    /// </summary>
    [EditorType(typeof(PartGussetPlatePlate))]
    public partial class GussetPlatePlateEditor : UserControl, IEditorControl
    {
        public string Header { get => "Kütükleme Levhası Kayıt"; }
        public GussetPlatePlateEditor ()
        {
            InitializeComponent ();
        }
        /// <summary>
        /// Each field edits that value of every selected gusset; C1 is the outer corner, C2 the
        /// inner one.
        /// </summary>
        public void SetSource (params object[] objects)
        {
            var gussets = objects.OfType<PartGussetPlatePlate>().ToArray();
            // With no gussets the method returns before any binding, so the controls keep whatever
            // they were last bound to.
            if (gussets.Length == 0)
                return;
            // SetBinding replaces any earlier binding on the same property, so calling SetSource
            // again moves every field to the new selection.
            checkbox_oluştur.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<PartGussetPlatePlate, bool>(gussets, p => p.IsEnable).ToBinding());
            editor_thisckness.SetBinding(ThicknessEditor.ThicknessProperty, this.GetPropertyValue<PartGussetPlatePlate, float>(gussets, p => p.Thickness).ToBinding());
            // Material goes to the child editor through GetElementObjects rather than a binding.
            editor_material.setdata(gussets.GetElementObjects(p => p.PlateMaterial));
            editor_B.SetBinding(TextBox.TextProperty, this.GetPropertyValue<PartGussetPlatePlate, float>(gussets, p => p.B).ToBinding());
            editor_H.SetBinding(TextBox.TextProperty, this.GetPropertyValue<PartGussetPlatePlate, float>(gussets, p => p.H).ToBinding());
            textbox_normalofset.SetBinding(TextBox.TextProperty, this.GetPropertyValue<PartGussetPlatePlate, float>(gussets, p => p.NormalOfset).ToBinding());
            // The chamfer editors get the gussets plus the property name through nameof, so a
            // renamed property still matches.
            editor_C1.SetData(gussets, nameof(PartGussetPlatePlate.ChamferOut));
            editor_C2.SetData(gussets, nameof(PartGussetPlatePlate.ChamferIn));
        }

       
    }
    #endregion
}

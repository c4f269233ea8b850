/*
 * Provides the plate property page for PartGussetPlateFrame parts, registered through EditorType.
 * SetSource filters the selection down to those parts and passes them to SetData. SetData binds
 * thickness, material, B, H, NormalOfset and the two chamfers, so each field shows and edits the
 * value across the whole selection.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// Interaction logic for GeneralFramePlateGussetEditor.xaml
    /// </summary>
    [EditorType(typeof(PartGussetPlateFrame))]
    public partial class GeneralFramePlateGussetEditor : UserControl, IEditorControl
    {
        public GeneralFramePlateGussetEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// parentobject is not read here; SetSource passes the full, unfiltered selection through
        /// it.
        /// </summary>
        public void SetData(PartGussetPlateFrame[] found_gusset, object[] parentobject = null)
        {
            if (found_gusset == null || found_gusset.Length == 0)
                return;


            // Each field edits that value of every selected gusset; C1 is the outer corner, C2
            // the inner one.
            editor_thisckness.SetBinding(ThicknessEditor.ThicknessProperty, this.GetPropertyValue<PartGussetPlateFrame, float>(found_gusset, p => p.Thickness).ToBinding());
            // Material goes through the material editor's own setdata with a MultiValueProperty
            // instead of a binding.
            editor_material.setdata(found_gusset.GetElementObjects(p => p.PlateMaterial));
            editor_B.SetBinding(TextBox.TextProperty, this.GetPropertyValue<PartGussetPlateFrame, float>(found_gusset, p => p.B).ToBinding());
            editor_H.SetBinding(TextBox.TextProperty, this.GetPropertyValue<PartGussetPlateFrame, float>(found_gusset, p => p.H).ToBinding());
            text_kaçıklık.SetBinding(TextBox.TextProperty, this.GetPropertyValue<PartGussetPlateFrame, float>(found_gusset, p => p.NormalOfset).ToBinding());
            // The chamfer editors get the member name as a string; because it comes from nameof,
            // renaming ChamferOut or ChamferIn without updating these calls fails to compile.
            editor_C1.SetData(found_gusset, nameof(PartGussetPlateFrame.ChamferOut));
            editor_C2.SetData(found_gusset, nameof(PartGussetPlateFrame.ChamferIn));
        }

        public string Header => "Levha Özellikleri";
        public void SetSource(params object[] objects)
        {
            // An empty selection makes SetData return at once and leaves the displayed values
            // unchanged.
            this.SetData(objects.OfType<PartGussetPlateFrame>().ToArray(), objects);
        }
    }
}

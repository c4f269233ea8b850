/*
 * Edits several PipeBracePlate objects together: SetData binds each text box to a GetPropertyValue
 * wrapper over one property of all the plates, and hands the material editor the plates'
 * PlateMaterial values.
 */
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Editor.General;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts
{
    public partial class PipePlateEditor : UserControl
    {
        public PipePlateEditor()
        {
            InitializeComponent();
        }



        /// <summary>
        /// Each box shows the plates' value and writes an edit to all of them; the width follows
        /// the pipe and is only shown.
        /// </summary>
        public void SetData(PipeBracePlate[] plates)
        {
            this.DataContext = plates;
            // With no plates nothing is bound, but the DataContext has already been replaced, so
            // an earlier selection is no longer the context.
            if (plates == null || plates.Length == 0)
                return;
            textbox_bofset.SetBinding(TextBox.TextProperty, this.GetPropertyValue<PipeBracePlate, float>(plates, p => p.BOfset).ToBinding());
            // A plain OneWay binding to the wrapper's Value is used here instead of ToBinding, so
            // text typed into the width box is never written back to the plates.
            textbox_b.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding("Value") { Source = this.GetPropertyValue<PipeBracePlate, float>(plates, p => p.B), Mode = System.Windows.Data.BindingMode.OneWay });
            textbox_hinner.SetBinding(TextBox.TextProperty, this.GetPropertyValue<PipeBracePlate, float>(plates, p => p.HInner).ToBinding());
            textbox_hout.SetBinding(TextBox.TextProperty, this.GetPropertyValue<PipeBracePlate, float>(plates, p => p.HOut).ToBinding());
            textbox_thickness.SetBinding(TextBox.TextProperty, this.GetPropertyValue<PipeBracePlate, float>(plates, p => p.Thickness).ToBinding());
            // GetElementObjects gathers each plate's PlateMaterial for the material editor.
            editor_material.setdata(plates.GetElementObjects(p => p.PlateMaterial));
        }



        
    }
}

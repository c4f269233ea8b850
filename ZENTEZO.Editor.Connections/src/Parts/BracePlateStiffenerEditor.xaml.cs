/*
 * Edits one or more BracePlateStiffener objects at once. SetData binds each input to a wrapper
 * that GetPropertyValue builds over one property of the whole array, so each box edits that
 * property on every selected plate together. The cut editor is the exception: it is handed the
 * array and a property name instead of a binding.
 */
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Sections;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts
{
    public partial class BracePlateStiffenerEditor : UserControl
    {
        public BracePlateStiffenerEditor()
        {
            InitializeComponent();
        }



        /// <summary>
        /// The selected array becomes the DataContext; each field edits that value of every selected
        /// plate.
        /// </summary>
        public void SetData(BracePlateStiffener[] plates)
        {
            this.DataContext = plates;
            // GetPropertyValue wraps one property across all plates, and ToBinding turns that
            // wrapper into the Binding that SetBinding attaches; here the check box edits the
            // IsEnable flag.
            checkbox_enable.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<BracePlateStiffener, bool>(plates, p => p.IsEnable).ToBinding());
            editor_t.SetBinding(TextBox.TextProperty, this.GetPropertyValue<BracePlateStiffener, float>(plates, p => p.Thickness).ToBinding());
            editor_h1.SetBinding(TextBox.TextProperty, this.GetPropertyValue<BracePlateStiffener, float>(plates, p => p.HofsetTop).ToBinding());
            editor_h.SetBinding(TextBox.TextProperty, this.GetPropertyValue<BracePlateStiffener, float>(plates, p => p.H).ToBinding());
            editor_h2.SetBinding(TextBox.TextProperty, this.GetPropertyValue<BracePlateStiffener, float>(plates, p => p.HofsetBottom).ToBinding());
            editor_b.SetBinding(TextBox.TextProperty, this.GetPropertyValue<BracePlateStiffener, float>(plates, p => p.B).ToBinding());
            // The cut editor gets the plates and the name of the C1 property, not a prebuilt
            // wrapper or binding.
            editor_kesim.SetData(plates, nameof(BracePlateStiffener.C1));
        }



       
    }
}

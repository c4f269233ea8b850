/*
 * Edits several foundation shear frames at once in a WPF control. SetData builds one
 * MultiValueProperty per value over the whole array through GetPropertyValue and turns each into a
 * binding. It shows length and both offsets one-way in text boxes, binds a check box to IsEnable,
 * and passes every frame's Section to a child section editor.
 */
using System.Windows;
using System.Windows.Controls;

using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;


using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Editor.General;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for BaseShearFrameEditor.xaml
    /// </summary>
    public partial class BaseShearFrameEditor : UserControl
    {
        public BaseShearFrameEditor()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// The shear keys set their own length and offsets, which are shown; whether a key is made
        /// and its section are edited for every key.
        /// </summary>
        public void SetData(Structures.Connections.ConnectionParts.Others.FoundationShearFrame[] foundshearframes)
        {
            // Going through OneWay, the box takes L from the frames, but text typed into it is
            // never written back to them; the two offset boxes below behave the same way.
            editor_L.SetBinding(TextBox.TextProperty, OneWay(this.GetPropertyValue<FoundationShearFrame, float>(foundshearframes, f => f.L)));
            editor_ofsetx.SetBinding(TextBox.TextProperty, OneWay(this.GetPropertyValue<FoundationShearFrame, float>(foundshearframes, f => f.OfsetX)));
            editor_ofsety.SetBinding(TextBox.TextProperty, OneWay(this.GetPropertyValue<FoundationShearFrame, float>(foundshearframes, f => f.OfsetY)));
            // Unlike the three boxes above, this binding keeps whatever mode ToBinding gives it,
            // so it is not forced to read-only.
            checkbox_visible.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<FoundationShearFrame, bool>(foundshearframes, f => f.IsEnable).ToBinding());
            editor_section.SetData(foundshearframes.GetElementObjects(f => f.Section));
        }

        /// <summary>
        /// Keeps everything ToBinding sets on the binding and only changes its mode to OneWay, so
        /// values flow from source to target and never back.
        /// </summary>
        static System.Windows.Data.Binding OneWay(MultiValueProperty property)
        {
            var binding = property.ToBinding();
            binding.Mode = System.Windows.Data.BindingMode.OneWay;
            return binding;
        }
        
    }
}

/*
 * Binds three text boxes and a check box to the OfsetX, OfsetY, D and IsEnable values of an array
 * of CutBaseConcreteHole cuts.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.Connections.ConnectionCuts;

namespace ZENTEZO.Editor.Connections.Cuts
{
    /// <summary>
    /// BasePlateconcretehole.xaml etkileşim mantığı
    /// </summary>
    public partial class BasePlateConcreteHole : UserControl
    {
        public BasePlateConcreteHole()
        {
            // Must run before SetData, since it creates the named controls that SetData binds.
            InitializeComponent();
        }

        /// <summary>
        /// Takes an array so several holes can be edited together.
        /// </summary>
        public void SetData(CutBaseConcreteHole[] holes)
        {
            // GetPropertyValue reads one property across the whole holes array through the
            // selector, and ToBinding turns that result into the WPF binding set here.
            editor_ofsetx.SetBinding(TextBox.TextProperty, this.GetPropertyValue<CutBaseConcreteHole, float>(holes, h => h.OfsetX).ToBinding());
            editor_ofsety.SetBinding(TextBox.TextProperty, this.GetPropertyValue<CutBaseConcreteHole, float>(holes, h => h.OfsetY).ToBinding());
            editor_d.SetBinding(TextBox.TextProperty, this.GetPropertyValue<CutBaseConcreteHole, float>(holes, h => h.D).ToBinding());
            holeenable.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<CutBaseConcreteHole, bool>(holes, h => h.IsEnable).ToBinding());
        }
    }
}

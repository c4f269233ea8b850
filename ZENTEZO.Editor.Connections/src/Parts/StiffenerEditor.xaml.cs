/*
 * Keeps a reference to the stiffener parts passed to setdata, without reading any of their values
 * or binding any control.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for StiffenerEditor.xaml
    /// </summary>
    public partial class StiffenerEditor : UserControl
    {
        public StiffenerEditor()
        {
            InitializeComponent();
        }


        /// <summary>
        /// This is the caller's array object, not a copy, so later changes to its elements are seen
        /// here.
        /// </summary>
        PartStiffener[] stiffeners;
        public void setdata(PartStiffener[] stiffeners)
        {
            this.stiffeners = stiffeners;
        }

        public MultiValueProperty Material { get; set; }
        public MultiValueProperty Thickness { get; set; }



    }
}

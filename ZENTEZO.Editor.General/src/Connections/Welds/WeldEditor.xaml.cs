/*
 * WPF user control that keeps the weld array handed to SetData and returns that same array from
 * the Welds getter.
 */
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Welds
{
    /// <summary>
    /// Interaction logic for WeldEditor.xaml
    /// </summary>
    public partial class WeldEditor : UserControl
    {
        private Weld[] it;

        public WeldEditor()
        {
            InitializeComponent();
        }
        public Weld[] Welds
        {
            set { }
            get { return it; }
        }

        public void SetData(Weld[] welds)
        {
            // Stores the reference itself, so Welds returns the caller's array, and its elements
            // change with it; null is stored as is.
            it = welds;
        }

        private void OnPropertyChanged(PropertyCahngedInfo o)
        {
        }
    }




}

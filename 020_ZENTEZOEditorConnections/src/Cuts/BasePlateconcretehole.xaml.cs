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
            InitializeComponent();
        }

        /// <summary>
        /// Takes an array so several holes can be edited together.
        /// </summary>
        public void SetData(CutBaseConcreteHole[] holes)
        {
        }
    }
}

using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using System.Windows;
using System.Windows.Controls;
using System;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties;

namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for BoltStaggerEditor.xaml
    /// </summary>
    public partial class BoltStaggerEditor : UserControl
    {
        public BoltStaggerEditor()
        {
            InitializeComponent();
        }



        

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// The combo shows the bolts' stagger (a plain pattern or staggered rows) and writes the
        /// chosen one to every bolt.
        /// </summary>
        public void SetData(BoltLinear[] bolts)
        {
            comboBox1.ItemsSource = Enum.GetValues(typeof(StaggeredType));
            comboBox1.SetBinding(ComboBox.SelectedItemProperty, this.GetPropertyValue<BoltLinear, StaggeredType>(bolts, b => b.StaggeredType).ToBinding());
        }

        public void Init(BoltLinear[] bolts)
        {
            SetData(bolts);
        }

   
    }
}

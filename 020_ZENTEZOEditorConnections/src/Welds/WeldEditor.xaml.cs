using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.Welds
{
    /// <summary>
    /// Interaction logic for WeldEditor.xaml
    /// </summary>
    public partial class WeldEditor : UserControl
    {
        Weld[] welds;
        public WeldEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both this setter and SetData only store the array. Neither refills the fields on the
        /// form.
        /// </summary>
        public Weld[] Welds { get{ return welds; } set{ welds = value; } }

        public void SetData(Weld[] welds)
        {
            this.welds = welds;
        }

        private void promaxweld_PropertyChangedsingle(PropertyCahngedInfo info)
        {
          
        }
    }
}

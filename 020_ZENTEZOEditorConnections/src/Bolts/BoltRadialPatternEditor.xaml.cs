using ZENTEZO.Editor;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors;

using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;

namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for BoltRadialPatternEditor.xaml
    /// </summary>
    public partial class RadialPatternEditor : UserControl
    {
        public RadialPatternEditor()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }
        ICircleBoltAnchor[] circleobjects;
        /// <summary>
        /// Only the bolts are stored; parentobjects is never read.
        /// </summary>
        public void SetData(ICircleBoltAnchor[] bolts,object [] parentobjects=null)
        {
            this.circleobjects = bolts;
           

        }




        private void PropertyChangedsingle(Structures.Usermakros.PropertyCahngedInfo info)
        {


        }



        public ICircleBoltAnchor[] BoltLinears
        {
            set
            {
                this.circleobjects = value;
            }
            get { return circleobjects; }
        }





    }
}

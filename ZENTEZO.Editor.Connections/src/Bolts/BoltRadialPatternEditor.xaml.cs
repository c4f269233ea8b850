/*
 * Edits the radius, start offset and radial split of one or more circular bolt groups. Each value
 * goes through a multi-value property built over the whole array, so one entry reaches every
 * group. SetData and Init are the entry points; when InstallEditors is on, a DataContext change
 * also calls SetData.
 */
using ZENTEZO.Structures.FrameArray;
using System.Linq;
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
        /// Shows the radius, the bolts around the circle and the start offset of every group;
        /// parentobjects is never read.
        /// </summary>
        public void SetData(ICircleBoltAnchor[] bolts,object [] parentobjects=null)
        {
            // The array is stored before the empty check, so null or empty clears it but leaves
            // earlier bindings in place.
            this.circleobjects = bolts;
            if (bolts == null || bolts.Length == 0)
                return;
            textbox_r.SetBinding(TextBox.TextProperty, this.GetPropertyValue<ICircleBoltAnchor, float>(bolts, b => b.R).ToBinding());
            textbox_ofset.SetBinding(TextBox.TextProperty, this.GetPropertyValue<ICircleBoltAnchor, float>(bolts, b => b.StartOfsetStep).ToBinding());
            // The split editor takes the property directly rather than through a binding.
            editor_split.SetSource(this.GetPropertyValue<ICircleBoltAnchor, SplitInfo>(bolts, b => b.NRadial));
        }

        public void Init(ICircleBoltAnchor[] bolts)
        {
            SetData(bolts);
        }

        /// <summary>
        /// When set, the editor shows the bolts given to it as its DataContext.
        /// </summary>
        public bool InstallEditors
        {
            get { return installeditors; }
            set
            {
                if (installeditors == value)
                    return;
                installeditors = value;
                if (value)
                    DataContextChanged += (o, e) => SetData((e.NewValue as System.Collections.IEnumerable)?.OfType<ICircleBoltAnchor>().ToArray());
            }
        }
        bool installeditors;




        private void PropertyChangedsingle(Structures.Usermakros.PropertyCahngedInfo info)
        {


        }



        public ICircleBoltAnchor[] BoltLinears
        {
            set
            {
                // Only stores the array; the boxes stay bound to what SetData was last given.
                this.circleobjects = value;
            }
            get { return circleobjects; }
        }





    }
}

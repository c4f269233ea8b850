/*
 * Holds the linear bolt rows of a simple end plate and hands them to one pattern editor as a
 * single group.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Usermakros;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for EndplateSimpleBoltEditor.xaml
    /// </summary>
    public partial class EndplateSimpleBoltEditor : UserControl
    {
        public EndplateSimpleBoltEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Last non-empty array assigned through Bolt.
        /// </summary>
        BoltLinear[] jb;
        public BoltLinear[] Bolt
        {
            get
            {
                return jb;
            }
            set
            {
                // A null or empty array is ignored, so the previous rows and the editor's contents
                // stay. Otherwise jb keeps the unfiltered array, while the editor gets only the
                // rows that are non-null and have a Count above 0.
                if ((value?.Length ?? 0) > 0)
                {
                    jb = value;
                    editor_patterV.SetData(new BoltLinear[][]{
                        (from x in value  where x!=null  && x.Count>0 select x).ToArray()
                    }, new MultiValueProperty(nameof(BoltLinear.fVdistance), ValueChangeAction.MultiPropertyEdit, nameof(BoltLinear.fVdistance), "mm"));

                   
                }
            }
        }


      
        /// <summary>
        /// Routes through the Bolt setter so the same empty-array rule applies.
        /// </summary>
        public void SetData(BoltLinear[] bolt)
        {
            Bolt = bolt;
        }
    }
}

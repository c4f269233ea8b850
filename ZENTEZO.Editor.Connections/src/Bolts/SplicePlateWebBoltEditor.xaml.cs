/*
 * Editor for the web bolts of a splice plate frame connection, with horizontal and vertical
 * pattern sub-editors and a stagger editor. Setting Bolt or calling SetData decides whether the
 * stagger editor is shown; SetData may also lock the horizontal pattern editor and subscribes to
 * the vertical one, whose reported change enables or disables the stagger editor.
 */
using System.Windows.Controls;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.Bolts
{
    public partial class SplicePlateWebBoltEditor : UserControl
    {
        private BoltFrameSplicePlate[] bolt;

        public SplicePlateWebBoltEditor()
        {
            InitializeComponent();
        }

        public BoltFrameSplicePlate[] Bolt
        {
            get { return bolt; }
            set
            {
                bolt = value;
                // A null array collapses the stagger editor; any bolt whose StaggeredType is not
                // Pattern makes it visible, and if every bolt is Pattern its visibility is left as
                // it was.
                if (value == null)
                {
                    staggerededitor.Visibility = System.Windows.Visibility.Collapsed;
                    return;
                }
                for (int i = 0; i < value.Length; i++)
                {
                    if (value[i].StaggeredType != StaggeredType.Pattern)
                    {
                        staggerededitor.Visibility = System.Windows.Visibility.Visible;
                        break;
                    }
                }
            }
        }
        public void SetData(BoltFrameSplicePlate[] bolt)
        {
            this.Bolt = bolt;

            for (int i = 0; i < bolt.Length; i++)
            {
                if (bolt[i].Type != 0)
                {

                    if (bolt[i].StaggeredType != StaggeredType.Pattern)
                    {
                        editor_patterH.CanNotSetting = true;
                        break;
                    }
                }

            }

            editor_patterH.Init(bolt);
            editor_patterV.Init(bolt);

            staggerededitor.Init(bolt);

            editor_patterV.PropertyChangedEvent += MultiValueProperty_PropertyChangedEvent;


            // An empty array collapses the stagger editor; there is no return, but the loop below
            // then runs zero times, so it stays collapsed.
            if (Bolt.Length == 0)
                staggerededitor.Visibility = System.Windows.Visibility.Collapsed;

            for (int i = 0; i < this.Bolt.Length; i++)
            {
                if (Bolt[i].StaggeredType != StaggeredType.Pattern)
                {
                    staggerededitor.Visibility = System.Windows.Visibility.Visible;
                    break;
                }
            }
        }
        private void MultiValueProperty_PropertyChangedEvent(PropertyCahngedInfo info)
        {
            // The first new value decides: true disables the stagger editor, while false, a value
            // that is not a bool, or a null NewValues leave it enabled. The property name is not
            // checked, so any change from the vertical editor counts.
            staggerededitor.IsEnabled = !(info.NewValues?[0] as bool? ?? false);
        }

        public void SetSource(params BoltFrameSplicePlate[] bolt)
        {
            SetData(bolt);
        }
    }
}

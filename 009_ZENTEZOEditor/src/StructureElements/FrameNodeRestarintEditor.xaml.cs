using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.ShearWalls;
using ZENTEZO.Structures.Usermakros;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Frame = ZENTEZO.Structures.StructureElements.Frames.Frame;

namespace ZENTEZO.Editor.StructureElements
{
    /// <summary>
    /// Interaction logic for FrameNodeRestarintEditor.xaml
    /// </summary>
    public partial class FrameNodeRestarintEditor : UserControl
    {
        public FrameNodeRestarintEditor()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Shows the start, end and automatic restraints shared by all selected frames. An editor
        /// is collapsed when the frames disagree on its value, and a null array changes nothing.
        /// </summary>
        public void setdata(Frame[] frames)
        {

            if (frames != null)
            {
                MultiValueProperty start = new MultiValueProperty(frames.Select(i => i.Start_Restrain));
                MultiValueProperty end = new MultiValueProperty(frames.Select(i => i.End_Restrain));
                MultiValueProperty auto = new MultiValueProperty(frames.Select(i => i.Automatic_Restrain));

                // When the values differ, the editor is hidden but keeps its previous Source.
                nodeRestraintEditor1.Visibility = start.IsMulti == true ? Visibility.Collapsed : Visibility.Visible;

                if (!start.IsMulti)
                    nodeRestraintEditor1.Source = ((ObservableFramePoInt)start.Value).Clone();

                nodeRestraintEditor2.Visibility = end.IsMulti == true ? Visibility.Collapsed : Visibility.Visible;
                if (!end.IsMulti)
                    nodeRestraintEditor2.Source = ((ObservableFramePoInt)end.Value).Clone();

                // The automatic-restraint checkbox binds to the shared object itself through
                // DataContext, not to a Clone() result.
                checkbox_autorestaint.Visibility = auto.IsMulti == true ? Visibility.Collapsed : Visibility.Visible;
                if (!auto.IsMulti)
                    checkbox_autorestaint.DataContext = ((FrameRestraint_Automatic)auto.Value);

            }
        }

        /// <summary>
        /// For shear walls only visibility is updated. Source and DataContext keep whatever an
        /// earlier call set.
        /// </summary>
        public void setdata(ShearWall[] walls)
        {

            if (walls != null)
            {
                MultiValueProperty start = new MultiValueProperty(walls.Select(i => i.Start_Restraints));
                MultiValueProperty end = new MultiValueProperty(walls.Select(i => i.End_Restraints));
                MultiValueProperty auto = new MultiValueProperty(walls.Select(i => i.Automatic_Restrain));

                nodeRestraintEditor1.Visibility = start.IsMulti == true ? Visibility.Collapsed : Visibility.Visible;


                nodeRestraintEditor2.Visibility = end.IsMulti == true ? Visibility.Collapsed : Visibility.Visible;


                checkbox_autorestaint.Visibility = auto.IsMulti == true ? Visibility.Collapsed : Visibility.Visible;

            }
        }
        /// <summary>
        /// Reads true whatever is assigned. Assigned values are discarded.
        /// </summary>
        public bool EnableFirstRestaraint
        {
            get { return true; }
            set { }
        }
    }
}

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
                // The restraint editors edit the frames' own restraints.
                nodeRestraintEditor1.Restraints = frames.Select(i => i.Start_Restrain).ToArray();
                nodeRestraintEditor2.Restraints = frames.Select(i => i.End_Restrain).ToArray();

                // The automatic-restraint checkbox edits Enabled of every frame's automatic
                // restraint; it is hidden when the frames differ.
                var autos = frames.Select(i => i.Automatic_Restrain).ToArray();
                var enabled = new MultiValueProperty(nameof(FrameRestraint_Automatic.Enabled), autos);
                checkbox_autorestaint.Visibility = enabled.IsMulti == true ? Visibility.Collapsed : Visibility.Visible;
                checkbox_autorestaint.DataContext = enabled;

            }
        }

        /// <summary>
        /// For shear walls the restraint editors edit the walls' start and end restraints.
        /// </summary>
        public void setdata(ShearWall[] walls)
        {

            if (walls != null)
            {
                nodeRestraintEditor1.Restraints = walls.Select(i => i.StartRestraint).ToArray();
                nodeRestraintEditor2.Restraints = walls.Select(i => i.EndRestraint).ToArray();

                // Walls have no automatic restraint.
                checkbox_autorestaint.Visibility = Visibility.Collapsed;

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

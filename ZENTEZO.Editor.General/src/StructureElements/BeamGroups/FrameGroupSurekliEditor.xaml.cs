/*
 * Binds the whole control to the IsContinuous flag of the given frame groups. It sets the
 * DataContext to a MultiValueProperty over that property, so child bindings resolve against it.
 */
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.StructureGroups.BeamGroup;


namespace ZENTEZO.Editor.StructureElements.BeamGroups
{
    /// <summary>
    /// Interaction logic for FrameGroupSurekliEditor.xaml
    /// </summary>
    public partial class FrameGroupSurekliEditor : UserControl
    {
        public FrameGroupSurekliEditor()
        {
            InitializeComponent();
        }
        public void Setdata(FrameGroupBase[] objects)
        {
            this.DataContext =  new MultiValueProperty(nameof(FrameGroupBase.IsContinuous), objects);
        }
    }
}

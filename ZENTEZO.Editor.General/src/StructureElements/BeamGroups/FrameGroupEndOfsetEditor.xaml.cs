/*
 * Edits both ends of a set of frame groups by passing the same groups to two child editors.
 * startoption gets the flag true and endoption gets the flag false, so each edits its own end.
 */
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.StructureGroups.BeamGroup;

namespace ZENTEZO.Editor.StructureElements.BeamGroups
{
    /// <summary>
    /// Interaction logic for FrameGroupEndOfsetEditor.xaml
    /// </summary>
    public partial class FrameGroupEndOfsetEditor : UserControl
    {
        public FrameGroupEndOfsetEditor()
        {
            InitializeComponent();
            
        }
        public void SetData(FrameGroupBase[] framegroups)
        {
            startoption.SetData(framegroups,true);
            endoption.SetData(framegroups,false);
        }
    }
}

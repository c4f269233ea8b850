using DevExpress.Xpf.Grid;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.General.Sections;
using ZENTEZO.Structures.Sections;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using ZENTEZO.Structures.Usermakros;
using System.Numerics;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.BeamGroups
{
    public partial class PurlinSizeEditor : UserControl
    {
        public PurlinSizeEditor()
        {
            InitializeComponent();
            
        }
        /// <summary>
        /// Both the distance editor and the first/last visibility editor receive the same frame
        /// groups.
        /// </summary>
        public void SetData(FrameGroupBase[] framegroups)
        {
            editor_distances.SetSource(framegroups);
            editor_firstlastvisible.SetData(framegroups);
           
        }
        /// <summary>
        /// Both properties read and write the distance editor's d1 and d2 directly; nothing is
        /// stored here.
        /// </summary>
        public MultiValueProperty FirstValueProperty { get => editor_distances.SplitCountProperty; set => editor_distances.SplitCountProperty = value; }
        public MultiValueProperty SecondValueProperty { get => editor_distances.DistancesProperty; set => editor_distances.DistancesProperty = value; }


    }
}

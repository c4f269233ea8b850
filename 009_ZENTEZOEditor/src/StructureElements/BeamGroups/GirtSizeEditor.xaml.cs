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
    public partial class GirtSizeEditor : UserControl
    {
        public GirtSizeEditor()
        {
            InitializeComponent();
            // Starts as false and is never given the girts; SetData binds only the distance
            // editor.
            editor_firstlastvisible.Value = false;
        }
        public void SetData(FrameGroupBase[] framegroups)
        {
            editor_distances.SetSource(framegroups);
           
        }
        /// <summary>
        /// Both properties read and write the distance editor's d1 and d2 directly; nothing is
        /// stored here.
        /// </summary>
        public MultiValueProperty FirstValueProperty { get => editor_distances.d1; set => editor_distances.d1 = value; }
        public MultiValueProperty SecondValueProperty { get => editor_distances.d2; set => editor_distances.d2 = value; }
    }
}

using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.StructureGroups.SpaceTrusses;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Editor.General;

namespace ZENTEZO.Editor.StructureElements.SpaceTrusses
{
    /// <summary>
    /// SpaceTrussEdgeEditor.xaml etkileşim mantığı
    /// </summary>
    public partial class SpaceTrussEdgeEditor : UserControl
    {
        public SpaceTrussEdgeEditor()
        {
            InitializeComponent();
        }


        public void SetSource(params Object[] objects)
        {
            // The edges' splits; the edges are made again after a change.
            spliteeditor.SetSource(objects.OfType<IcontainSplitInfo>().ToArray(), objects);
        }
    }
}

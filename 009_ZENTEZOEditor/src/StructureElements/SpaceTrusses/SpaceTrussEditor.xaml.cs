using ZENTEZO.Editor.General;
using ZENTEZO.Structures.StructureGroups.SpaceTrusses;
using ZENTEZO.Structures;
using System;
using System.Windows.Controls;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Graphics;
using ZENTEZO.Editor.StructureElements.BeamGroups;
using ZENTEZO.Structures.StructureElements.Sheetings;

namespace ZENTEZO.Editor.StructureElements.SpaceTrusses
{
    /// <summary>
    /// SpaceTrussEditor.xaml etkileşim mantığı
    /// </summary>
    [EditorType(typeof(SpaceTruss))]
    public partial class SpaceTrussEditor : UserControl, IEditorControl
    {
        public SpaceTrussEditor()
        {
            InitializeComponent();
        }


        /// <summary>
        /// A call with no arguments passes an empty array here, not null.
        /// </summary>
        public void SetSource(params Object[] objects)
        {
        }


        public string Header
        {
            get
            {
                return null;
            }
        }
    }
}

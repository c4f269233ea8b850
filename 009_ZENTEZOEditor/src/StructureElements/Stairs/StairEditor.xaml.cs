using ZENTEZO.Editor.General;
using ZENTEZO.Structures.StructureGroups.Stairs;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using System;
using System.Windows.Controls;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Editor.StructureElements.BeamGroups;
using ZENTEZO.Structures.StructureElements.Sheetings;

namespace ZENTEZO.Editor.StructureElements.Stairs
{
    /// <summary>
    /// StairEditor.xaml etkileşim mantığı
    /// </summary>
    [EditorType(typeof(Stair))]
    public partial class StairEditor : UserControl, IEditorControl
    {
        public StairEditor()
        {
            InitializeComponent();
        }


        /// <summary>
        /// With params, a call with no arguments passes an empty array, not null.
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

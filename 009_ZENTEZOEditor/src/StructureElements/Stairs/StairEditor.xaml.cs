using ZENTEZO.Editor.ElementEditor;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.SectionDesignEngine;
using ZENTEZO.Editor.StructureElements.Internals;
using ZENTEZO.Structures.CutCalculations;
using ZENTEZO.Structures.Joints;
using ZENTEZO.Structures.Planes;
using ZENTEZO.Structures.StructureGroups.Beams;
using ZENTEZO.Structures.StructureGroups.Fabrications;
using ZENTEZO.Structures.StructureGroups.Stairs;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using System;
using System.Windows.Controls;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Editor.StructureElements.BeamGroups;
using ZENTEZO.Editor.StructureElements.StructureBases.Controls;
using ZENTEZO.Editor.CoreWindow;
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

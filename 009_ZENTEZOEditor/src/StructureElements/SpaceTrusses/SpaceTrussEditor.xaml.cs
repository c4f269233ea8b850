using ZENTEZO.Editor.ElementEditor;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.StructureElements.Internals;
using ZENTEZO.Structures.StructureGroups.SpaceTrusses;
using ZENTEZO.Structures;
using System;
using System.Windows.Controls;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.Planes;
using ZENTEZO.Graphics;
using ZENTEZO.Editor.StructureElements.BeamGroups;
using ZENTEZO.CAD.Structural;
using ZENTEZO.Structures.StructureElements.Sheetings;
using ZENTEZO.Structures.SectionProperties;
using ZENTEZO.Editor.MessageViewer;
using ZENTEZO.Editor.EditorSettings;
using ZENTEZO.Settings;
using ZENTEZO.CAD;
using ZENTEZO.Editor.SectionDesignEngine;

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

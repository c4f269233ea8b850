using ZENTEZO.Editor.General;
using ZENTEZO.Editor.SectionDesignEngine;
using ZENTEZO.Editor.StructureElements.BeamGroups;
using ZENTEZO.Editor.StructureElements.Internals;
using ZENTEZO.Editor.StructureElements.StructureBases.Controls;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureGroups.Beams;
using ZENTEZO.Structures.StructureGroups.Stairs;
using ZENTEZO.Graphics;
using System;
using System.Windows.Controls;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.Joints;
using ZENTEZO.Editor.ElementEditor;
using ZENTEZO.Editor.CoreWindow;
using ZENTEZO.Structures.Backup;
using System.ComponentModel.DataAnnotations;
using ZENTEZO.CAD.Structural;

namespace ZENTEZO.Editor.StructureElements.Stairs
{
    /// <summary>
    /// HandRaillingEditor.xaml etkileşim mantığı
    /// </summary>
    [EditorType(typeof(HandRailling2))]
    public partial class HandRaillingEditor2 : UserControl, IEditorControl
    {
        public HandRaillingEditor2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Because of params, a call with no arguments passes an empty array here, not null.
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

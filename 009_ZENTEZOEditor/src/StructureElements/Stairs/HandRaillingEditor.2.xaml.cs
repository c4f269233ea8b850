using ZENTEZO.Editor.General;
using ZENTEZO.Editor.StructureElements.BeamGroups;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureGroups.Stairs;
using ZENTEZO.Graphics;
using System;
using System.Windows.Controls;
using ZENTEZO.Structures.Usermakros;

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

using ZENTEZO.Editor.General;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using ZENTEZO.Structures.StructureGroups.BraceGroups;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.BeamGroups.BraceEditors
{
    public partial class BracePlaneOfsetEditor : UserControl
    {
        /// <summary>
        /// Must be set through SetData before editor_PropertyValueChanged runs, because that
        /// handler loops over it.
        /// </summary>
        BraceGroup[] bracesobjects;
        public BracePlaneOfsetEditor()
        {
            InitializeComponent();
        }
        public void SetData(BraceGroup[] braces)
        {
            bracesobjects = braces;
        }
        /// <summary>
        /// Copies each brace's MidOfsets into its PlaneOfsetPropertyMiddle.
        /// </summary>
        private void editor_PropertyValueChanged(PropertyCahngedInfo o)
        {
            foreach(var item in bracesobjects)
            {
                item.PlaneOfsetPropertyMiddle=item.MidOfsets;
            }
        }

        public float[] MidOfsets { get => null; set { } }
    }
}

using System;
using System.Windows;
using System.Windows.Controls;
using DLG = ZENTEZO.Structures.Usermakros;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using SectionDesigner;

namespace ZENTEZO.Editor.Connections.Parts.Gussets
{
    /// <summary>
    /// Interaction logic for GussetCornerPlateEditor.xaml
    /// </summary>
    public partial class GussetCornerPlateEditor : UserControl
    {
      
       BraceGusset[] gusset;
           DLG.MultiValueProperty bu;
        public GussetCornerPlateEditor()
        {
            InitializeComponent();

           
        }
        /// <summary>
        /// An empty selection returns without changing the combo or the stored gussets.
        /// </summary>
        public void SetData(params BraceGusset [] gussets)
        {
            if (gussets == null || gussets.Length == 0)
                return;

            gusset = gussets;
            // The two gussets share the shape shown; a choice in the combo is written to both.
            GussetShapeProperty = gussets.GetElementObjects(x => x.GussetShape);
            editor_outaling.SetData(gussets);
            editor_size.SetData(gussets);
        }
        public DLG.MultiValueProperty GussetShapeProperty
        {
            get => bu;
            set
            {
                bu = value;
                Shapecombo.BindEnum(bu);
            }
        }
    }
}

/*
 * Fills the haunch editor from an array of triangular gussets. The three chamfer editors get the
 * array with the property names C1, C2 and C3, and the material editor gets the collected
 * PlateMaterial values. A null gusset array returns before any editor is touched.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// HaunchSizeEditor.xaml için etkileşim mantığı
    /// </summary>
    public partial class HaunchSizeEditor : UserControl
    {

        #region Ctor

        public HaunchSizeEditor()
        {
            InitializeComponent();
        }

        #endregion Ctor

        #region Function



        #endregion Function
        public void SetData(PartGussetTriangle[] gussets,PartGussetTriangleBottom[] gussetsbottom)
        {
            if (gussets == null)
                return;
            // nameof keeps these names in step with the gusset type if its properties are renamed.
            editor_c1.SetData(gussets, nameof(PartGussetTriangle.C1));
            editor_c2.SetData(gussets, nameof(PartGussetTriangle.C2));
            editor_c3.SetData(gussets, nameof(PartGussetTriangle.C3));
            editör_material.setdata(gussets.GetElementObjects(itt => itt.PlateMaterial));
        }

        
    }
}

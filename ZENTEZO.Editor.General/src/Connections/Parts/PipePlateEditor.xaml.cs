/*
 * Shows the material of one or more pipe brace plates. SetData collects each plate's Material into
 * one value and gives it to the material editor, and it returns without touching the editor when
 * the array is null.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// PipePlateEditor.xaml için etkileşim mantığı
    /// </summary>
    public partial class PipePlateEditor : UserControl
    {
        #region Ctor

        public PipePlateEditor()
        {
            InitializeComponent();
        }

        #endregion Ctor

        #region Functions


        #endregion

        #region Fuctions
        public void SetData(PipeBracePlate[] plates)
        {
            if (plates == null)
                return;
            editor_material.SetData(plates.GetElementObjects(x => x.Material));
        }
        #endregion Fuctions
    }
}

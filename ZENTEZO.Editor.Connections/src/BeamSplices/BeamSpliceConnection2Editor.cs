/*
 * User control tied to BeamSplice2 objects by the EditorType attribute. It implements
 * IEditorControl through SetSource and a Header property that returns null.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.BeamSplices;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.BeamSplices
{ 
    /// <summary>
    /// Interaction logic for BeamSpliceConnection2Editor.xaml
    /// </summary>
    [EditorType(typeof(BeamSplice2))]
    public partial class BeamSpliceConnection2Editor : UserControl, IEditorControl
    {
        #region Fields
        private BeamSplice2[] connecions;
        #endregion
        #region Ctor 
        public BeamSpliceConnection2Editor()
        {
            this.InitializeComponent();
        }
        #endregion
        #region Methods 
        public void SetSource(params object[] objects)
        {
        }

        public string Header => null;
        #endregion
    }
}

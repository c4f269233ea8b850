/*
 * Editor control tagged with EditorType for CutFrameFrameEnd. Its layout comes from the
 * frameframecuteditor XAML resource, loaded into the instance by the constructor, and it exposes
 * SetSource and Header for IEditorControl.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures;
using ZENTEZO.Structures.ConstructionLineDescriptions;
using DevExpress.Xpf.Accordion;
using System.Windows.Forms.Integration;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionCuts;

namespace ZENTEZO.Editor.Connections.Cuts
{
    /// <summary>
    /// Interaction logic for FrameFrameCutEditor.xaml
    /// </summary>
    [EditorType(typeof(CutFrameFrameEnd))]
    public class FrameFrameCutEditor : UserControl, IEditorControl
    {
       
        public FrameFrameCutEditor()
        {
            // Must come first so the control holds its XAML content once constructed.
            InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {
               
        }

        public string Header
        {
            get;
        }
        private void endcuttype_Loaded(object o, RoutedEventArgs s)
        {

               
           
        }
        private void Cutselect_Loaded(object o, RoutedEventArgs s)
        {

             

        }
        private void plateselect_Loaded(object o, RoutedEventArgs s)
        {



        }
        /// <summary>
        /// LoadComponent fills this existing instance rather than creating a new one. A path that
        /// no longer matches the resource throws during construction.
        /// </summary>
        public void InitializeComponent()
        {
            System.Windows.Application.LoadComponent(this, new System.Uri("/ZENTEZO.Editor;component/connections/cuts/frameframecuteditor.xaml", System.UriKind.Relative));
        }
    }
}

using System;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for ChamferEditor.xaml
    /// </summary>
    public partial class ChamberEditor : UserControl
    {
        object[] parentObjects;
        string propertyName;
        public object[] ParentObjects
        {
            get { return null; }
            set
            {

            }
        }
        public string PropertyName
        {
            get { return null; }
            set
            {

            }
        }

        /// <summary>
        /// The XAML x:Class names ChamberEditor, so a rename here must be matched in
        /// ChamferEditor.xaml or the partial class splits.
        /// </summary>
        public ChamberEditor()
        {
            InitializeComponent();
        }
        public void SetData(object[] parentobjects, string propertyname)
        {
        }

        private void SetMode()
        {
        }

        bool issetchamferforslecteditemchamged;
        MultiValueProperty setpro;

        private Type GetChamferType()
        {
            return null;
        }

        /// <summary>
        /// This is wired from SelectionChanged in the XAML, so renaming it means editing that
        /// attribute too.
        /// </summary>
        private void combo_chamfertype_Selected(object sender, SelectionChangedEventArgs e)
        {
        }


        private void setpro_PropertyChangedsingle(PropertyCahngedInfo info)
        {
        }
    }
}

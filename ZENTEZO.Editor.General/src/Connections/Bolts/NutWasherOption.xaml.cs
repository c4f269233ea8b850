/*
 * A WPF user control that loads its XAML layout in the constructor and offers a SetData entry
 * point taking an array of bolt connectors.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;

namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for NutWasherOption.xaml
    /// </summary>
    public partial class NutWasherOption : UserControl
    {
        #region Constructors
        public NutWasherOption()
        {
            InitializeComponent();
        }
        #endregion

        #region Private Methods
        #endregion

        #region Public Methods
        public void SetData(BoltConnector[] boltconnector)
        {
           
        } 
        #endregion
    }
}

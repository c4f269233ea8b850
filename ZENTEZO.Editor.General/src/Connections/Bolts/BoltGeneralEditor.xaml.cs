/*
 * Spreads one bolt connector selection over three nested editors. The slot editor and the bolt
 * property editor get the array itself, and the part editor gets the nut-washer and the hole of
 * each connector.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Bolts.BoltsPattern;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.GeometryDom;
using ZENTEZO.Structures.GeometryDom.GeomertyItems;
using ZENTEZO.Structures.Parts;
using ZENTEZO.Structures.Usermakros;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using static System.Math;

namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for BoltGeneralEditor.xaml
    /// </summary>
    public partial class BoltGeneralEditor : UserControl
    {
        public BoltGeneralEditor()
        {
            InitializeComponent();
        }
        public void SetData(BoltConnector[] boltconnector, object []parentobjects=null)
        {
            editor_slot.SetData(boltconnector);
            boltproperty_editor.SetData(boltconnector);

            // Both projections walk the same array in the same order, so the nth nut-washer and
            // the nth hole belong to the same connector.
            bolt_parteditor.SetData(from x in boltconnector select x.NutWasher, from x in boltconnector select x.Hole);

        }
    }
}

/*
 * Binds a set of anchor bolts to nested editors for material, slotted hole, top washer, washer
 * plate, bottom washer and bottom bolt. Each nested editor gets one property address per anchor,
 * in the order of the input array. SetData stores the anchors and sets a flag on BasediskException
 * before binding. When parent objects are given, it also disables the slot group unless that group
 * is visible.
 */
using ZENTEZO.Base.Forms.MessageForms;
using ZENTEZO.Editor.Connections.General;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.Results;
using ZENTEZO.Editor.Results.Conclusions;
using ZENTEZO.General;
using ZENTEZO.Libraries.Libraries.Functions;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorShapes;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using ZENTEZO.Structures.Connections.Results;
using System.ComponentModel;
using System.Data;
using System.Linq;
using SectionDesigner.Properties;
using ZENTEZO.Editor.History;
using ZENTEZO.Structures.Connections.ConnectionParts.BasePlates;
using System.Windows;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Structures.Database.SteelsElements;
using ZENTEZO.Structures.Database.BoltData.BoltHoleTypes;
using ZENTEZO.Structures.Database.Sections.PointSections;

namespace ZENTEZO.Editor.Connections.Anchors
{
    /// <summary>
    /// Interaction logic for AnchorOptionEditor.xaml
    /// </summary>
    public partial class AnchorOptionEditor : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Holds the array from the last SetData call and is null until then.
        /// </summary>
        AnchorBolt[] Anchors;
        AnchorShapeBase[] shapes;
        public AnchorOptionEditor()
        {
            InitializeComponent();
        }

        #region Method
        /// <summary>
        /// Every projection keeps input order, so index i of each DataContext array belongs to
        /// anchors[i]. An empty array gives empty arrays everywhere.
        /// </summary>
        public void SetData(AnchorBolt[] anchors, object[] parentobjects = null)
        {
            Anchors = anchors;
            // ForceException is read through the type name, so setting it here affects every other
            // user of BasediskException, not only this editor.
            BasediskException.ForceException = true;

            editor_material.DataContext = anchors.Select(param => param.MaterialPropertyAdr).ToArray();

            editor_slot.SetData(anchors.Select(param => param.SlottedHolePropertyAdr).ToArray());

            this.editor_washervisible.DataContext = Anchors.Select(param => param.TopWasherPropertyAdr).ToArray();
            this.editor_washerplatevisible.DataContext = Anchors.Select(param => param.WasherPlatePropertyAdr).ToArray();

            this.editor_bottomwashervisible.DataContext = Anchors.Select(param => param.BottomWasherPropertyAdr).ToArray();
            this.editor_bottomboltvisible.DataContext = Anchors.Select(param => param.BottomBoltPropertyAdr).ToArray();


            // Without parent objects the slot group's enabled state is left as it was. With them,
            // a group whose Visibility is Hidden or Collapsed is also disabled.
            if (parentobjects != null && parentobjects.Length > 0)
            {
                group_slot.IsEnabled = group_slot.Visibility == Visibility.Visible;
            }



        }
        #endregion
    }
}

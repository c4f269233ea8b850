using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.Bolts
{
    public partial class SlotHoleEditor : UserControl
    {
        private BoltAnchorBase[] bolt;

        public SlotHoleEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the slot lengths of the bolts' slots and, for each part the first bolt passes
        /// through, whether its hole is a slot. Bolts and slots pair by index.
        /// </summary>
        public void SetData(BoltAnchorBase[] parentbolts, BoltSlot[] slots)
        {
            Bolts = parentbolts;
            Slots = slots;
            if (Bolts == null || Bolts.Length == 0 || Slots == null || Slots.Length == 0)
                return;
            textbox_distance1.SetBinding(TextBox.TextProperty, this.GetPropertyValue<BoltSlot, float>(slots, a => a.SlotDistance1).ToBinding());
            textbox_distance2.SetBinding(TextBox.TextProperty, this.GetPropertyValue<BoltSlot, float>(slots, a => a.SlotDistance2).ToBinding());
            Setselecteditems();
        }

        /// <summary>
        /// One item for each part of the first bolt; it is selected when every slot holds that part.
        /// </summary>
        private void Setselecteditems()
        {
            var parts = Bolts[0].ConnectedPart ?? new Structures.Connections.ConnectionParts.Part[0];
            listBox1.ItemsSource = parts.Select((part, i) => new SlotObjectsInfo(Slots, i, Bolts) { SlotObject = part }).ToList();
        }
        public BoltSlot[] Slots { get; set; }
        public BoltAnchorBase[] Bolts
        {
            get { return bolt; }
            set { bolt = value; }
        }
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (Slots == null)
                return;
            // The binding has written the choice to the slots (IsSelected).
            EditorServises.RequestRedraw(this, Bolts);
        }
        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (Slots == null)
                return;
            CheckBox checkbox = (CheckBox)sender;
            EditorServises.RequestRedraw(this, Bolts);
        }
    }
    public class SlotObjectsInfo
    {
        public SlotObjectsInfo(BoltSlot[] slots, int index, BoltAnchorBase[] parentbolts)
        {
            Slots = slots;
            ParentBolts = parentbolts;
            Index = index;
        }
        public BoltSlot[] Slots { get; set; }
        private BoltAnchorBase[] bolt;
        public BoltAnchorBase[] ParentBolts
        {
            get { return bolt; }
            set { bolt = value; }
        }
        public int Index { get; set; }
        private object slotObject;
        /// <summary>
        /// The part whose hole is a slot when the item is selected.
        /// </summary>
        public object SlotObject
        {
            get { return slotObject; }
            set { slotObject = value; }
        }

        /// <summary>
        /// Selected: every slot holds the part (its hole is a slot); a choice is written to every slot.
        /// </summary>
        public bool? IsSelected
        {
            get { return Slots.All(s => s.ContainSlot(SlotObject)); }
            set
            {
                foreach (var slot in Slots)
                {
                    if (value == true)
                        slot.AddSlotedObject(SlotObject);
                    else
                        slot.RemoveSlotedObject(SlotObject);
                }
            }
        }

        public override string ToString()
        {
            return SlotObject?.ToString();
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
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
        /// Bolts and Slots must both be set before selection sync, since Setselecteditems indexes
        /// both at [0].
        /// </summary>
        public void SetData(BoltAnchorBase[] parentbolts, BoltSlot[] slots)
        {
            Bolts = parentbolts;
            Slots = slots;
            Setselecteditems();
        }
        private void Setselecteditems()
        {
            // The sync is skipped when the first slot or the first bolt's slot list has no
            // connector list. Both arrays must be non-empty, or indexing [0] throws.
            if (Slots[0].BoltConnectors == null || Bolts[0].Slots == null || Bolts[0].Slots[0].BoltConnectors == null)
                return;
            for (int k = 0; k < this.Bolts.Length; k++)
            {
                for (int i = 0; i < Bolts[k].Slots.Length; i++)
                {
                    // This assumes listBox1 holds one item per slot, in slot order.
                    var myitem = (SlotObjectsInfo)listBox1.Items[i];
                    // Only the first connector decides: the loop breaks on both branches. So an
                    // item is selected exactly when that connector is listed in Slots[0], and
                    // later bolts overwrite earlier results.
                    for (int j = 0; j < Bolts[k].Slots[i].BoltConnectors.Count; j++)
                    {
                        if (Slots[0].BoltConnectors.IndexOf(Bolts[k].Slots[i].BoltConnectors[j]) != -1)
                        {
                            myitem.IsSelected = true;
                            break;
                        }
                        else
                        {
                            myitem.IsSelected = false;
                            break;
                        }
                    }
                }
            }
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
            CheckBox checkbox = (CheckBox)sender;
            var myitem = (SlotObjectsInfo)checkbox.DataContext;
            // The large-plate slot is stored only on the first bolt. Each bolt then gets its own
            // parent connector added once, with no duplicates.
            Bolts[0].Slots[myitem.Index].PlateSlotForLarge = myitem.SlotObject;
            for (int k = 0; k < Bolts.Length; k++)
            {
                if (!Bolts[k].Slots[myitem.Index].BoltConnectors.Contains(myitem.ParentBolts[k]))
                    Bolts[k].Slots[myitem.Index].BoltConnectors.Add(myitem.ParentBolts[k]);
            }

        }
        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (Slots == null)
                return;
            CheckBox checkbox = (CheckBox)sender;
            var myitem = (SlotObjectsInfo)checkbox.DataContext;
            // Removal is gated on whether the first parent connector is in that slot. When it is,
            // every bolt's connector is removed and the large slot cleared.
            if (Slots[myitem.Index].BoltConnectors.Contains(myitem.ParentBolts[0]))
            {
                for (int k = 0; k < Bolts.Length; k++)
                {
                    Bolts[k].Slots[myitem.Index].BoltConnectors.Remove(myitem.ParentBolts[k]);
                }
                Bolts[0].Slots[myitem.Index].PlateSlotForLarge = null;
            }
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
        private BoltConnector[] bolt;
        public BoltConnector[] ParentBolts
        {
            get { return bolt; }
            set { bolt = value; }
        }
        public int Index { get; set; }
        private object slotObject;
        public object SlotObject
        {
            get { return slotObject; }
            set { slotObject = value; }
        }

        private MultiValueProperty isSelectedProperty;
        public MultiValueProperty IsSelectedProperty
        {
            get
            {
                return isSelectedProperty;
            }
            set { isSelectedProperty = value; }
        }
        /// <summary>
        /// Setting this validates the slot size first, then recomputes the distance of the
        /// following slot. value must not be null, since .Value is read.
        /// </summary>
        public bool? IsSelected
        {
            get { return isSelectedProperty.Value; }
            set
            {
                isSelectedProperty.Value = value;
                bool slotsloted = controlsloted(value.Value);
                setvalues(slotsloted);
            }
        }
        private bool controlsloted(bool sloted)
        {
            var slotloted = Slots[Index].PlateSlotForLarge;
            if (slotloted != null)
            {
                double WSLOT = ((SlotHole)slotloted).SLDWidth;
                double LSLOT = ((SlotHole)slotloted).SLDLenght;
                double WANCHORSLOT = ((SlotHole)SlotObject).SLDWidth;
                double LANCHORSLOT = ((SlotHole)SlotObject).SLDLenght;
                // A selection is rejected only when the anchor slot is larger in both width and
                // length than the plate slot.
                if (sloted && WANCHORSLOT > WSLOT && LANCHORSLOT > LSLOT)
                {
                    System.Windows.MessageBox.Show("Daha küçük delik seçiniz!", "YacsWin");
                    return false;
                }
            }
            return true;
        }
        private void setvalues(bool sloted)
        {
            // PlateSlotForLarge must not be null here, or this throws before any check. The last
            // hole index, BDHolesay - 1, has no following slot to adjust.
            double middelwasher = Slots[Index].PlateSlotForLarge.SNWidthMinus;
            if (Slots[Index].PlateSlotForLarge.BDHolesay - 1 == Index)
                return;

            if (sloted)
            {
                // Selecting a slot sets the next slot's Distance to this slot's SNWidthMinus.
                Slots[Index + 1].Distance = middelwasher;
            }
            else
            {
                // On deselect, every Distance is rebuilt. Slot i+1 gets SNWidthMinus of slot i if
                // slot i holds the first parent bolt, otherwise 0. Example: with 3 slots and only
                // slot 0 selected at width 4, the distances become 4 and 0.
                for (int i = 0; i < Slots.Length; i++)
                {
                    middelwasher = 0;
                    if (Slots[i].PlateSlotForLarge != null && Slots[i].BoltConnectors.Contains(ParentBolts[0]))
                        middelwasher = Slots[i].PlateSlotForLarge.SNWidthMinus;

                    if (i < Slots.Length - 1)
                        Slots[i + 1].Distance = middelwasher;
                }
            }
        }
    }
}

using CoreApi.AutoSaving;
using System;
using System.Windows.Controls;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    /// <summary>
    /// Cıvatalarında, kahcı veya parçalarda açılan açıklıklardır
    /// </summary>
    public partial class BoltSlot : AutoSavable, ICloneable
    {
        /// <summary>
        /// slotun 1.yöndeki uzunluğu
        /// </summary>
        public float SlotDistance1 { get; set; } = 0f;

        /// <summary>
        /// slotun 2.yöndeki uzunluğu
        /// </summary>
        public float SlotDistance2 { get; set; } = 0f;

        /// <summary>
        /// 1-yön slotun varlı durumu
        /// </summary>
        public bool IsSlotExistDir1() => Math.Abs(SlotDistance1) != 0;

        /// <summary>
        /// 2-yön slotun varlı durumu
        /// </summary>
        public bool IsSlotExistDir2() => Math.Abs(SlotDistance2) != 0;

        /// <summary>
        /// slotların değer olarak benzeson veya nağız benzeson
        /// </summary>
        internal void control_distinct()
        {
        }

        /// <summary>
        /// slot'lu nesi ekler
        /// </summary>
        public void AddSlotedObject(object slotedobject)
        {
            if (!slotedobjects.Contains(slotedobject))
                slotedobjects.Add(slotedobject);
        }

        readonly System.Collections.Generic.List<object> slotedobjects = new System.Collections.Generic.List<object>();

        /// <summary>
        /// slot'lu nesneyi çıkartır
        /// </summary>
        public void RemoveSlotedObject(object slotedobject)
        {
            slotedobjects.Remove(slotedobject);
        }

        /// <summary>
        /// verilen slot'lu nesnenin açık delik olarak olup olmadığı
        /// </summary>
        public bool ContainSlot(object slotedobject)
        {
            return slotedobjects.Contains(slotedobject);
        }

        /// <summary>
        /// Copy of this object
        /// </summary>
        public BoltSlot CreateCopy()
        {
            // Only the two distances are copied.
            return new BoltSlot
            {
                SlotDistance1 = SlotDistance1,
                SlotDistance2 = SlotDistance2
            };
        }

        /// <summary>
        /// Slot 2 is left out of the text when it is exactly 0; e.g. 12 and 0 give "Slot 1: 12",
        /// while 12 and 8 give "Slot 1: 12  Slot 2: 8".
        /// </summary>
        public override string ToString()
        {
            if (SlotDistance2 == 0)
                return "Slot 1: " + SlotDistance1;
            else
                return "Slot 1: " + SlotDistance1 + "  Slot 2: " + SlotDistance2;
        }

        /// <summary>
        /// Clone returns a new BoltSlot with the same two distances, by way of CreateCopy.
        /// </summary>
        public object Clone() => CreateCopy();
    }
}

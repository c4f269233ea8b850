/*
 * Re-runs the update of each structure element of a model in turn, taking a lock for each element.
 * Elements that implement IErrorHaverrors and report IsError are skipped. An exception from one
 * element is written to the console and does not stop the others.
 */
using System;
using System.Linq;
using ZENTEZO.Structures.StructureElements;
namespace ZENTEZO.Structures.Saving
{
    public class SavedStructureUpdater
    {
        private object lockobject;

        public SavedStructureUpdater(Structure yapı)
        {
            Yapı = yapı;
            lockobject = new object();
        }

        public Structure Yapı { get; set; }


        public void Update(int startyüzde, int endyüzde)
        {
            // The element list is copied to an array first, so the loop walks the snapshot taken
            // at the call.
            var items = Yapı.StructurElements.items.ToArray();

            for (int i = 0; i < items.Length; i++)
            {
                var item = items[i];
                UpdateElement(item);
            }
        }

       

        private void UpdateElement(StructureBaseElement item)
        {
            lock (lockobject)
            {
                try
                {
                    // Only StructureElement items are updated; other StructureBaseElement kinds
                    // pass through untouched.
                    if (item is StructureElement)
                    {
                        var iasesleme = item as StructureElement;
                        bool very = true;
                        if (item is IErrorHaverrors)
                        {
                            if (item.IsError)
                            {
                                very = false;
                            }
                        }

                        if (very)
                        {
                            iasesleme.UpdateStructureElement();

                        }
                    }
                }
                catch (Exception ex)
                {

                    Console.WriteLine(ex.ToString());
                }



            }
        }



    }
}

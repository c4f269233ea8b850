/*
 * Removes drawings and pages on request. For a drawing, it disconnects the bindings, takes the
 * drawing off its page and unsubscribes it from structure property events. For a page, it
 * disconnects the page's bindings and removes the page. It then unsubscribes every drawing on that
 * page and releases the design-space events tied to each drawing and to the object it shows.
 */
using CadDrawing.DrawingPages;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Namings;
using System.Collections.Generic;
using System.Windows;

namespace CadDrawing
{
    public class DeleteManager
    {

        public static void DeleteObject(object[] objects)
        {

            foreach (var v in objects)
            {
                if (v is DrawingBase dd)
                {
                    BindingOperations.DisconnectBindings(dd);
                    DrawingManager.CurrentDrawingManager.DeletePage(dd);
                    StaStructureEvents.StaStructurePropertyChanged -= dd.StaStructurePropertyChanged;
                }
                if (v is DrawingPage d)
                {
                    BindingOperations.DisconnectBindings(d);
                    DrawingManager.CurrentDrawingManager.DeletePage(d);
                    // Each drawing on the page stops receiving structure property changes and
                    // loses its design-space drawing events.
                    foreach (var drawing in d.Drawings)
                    {
                        StaStructureEvents.StaStructurePropertyChanged -= drawing.StaStructurePropertyChanged;
                        Access_To_DesignSpace.RemoveDrawingsEvent(drawing);
                        object o = null;
                        // A concrete-member drawing contributes its parts only when it has at
                        // least one. The chain below does not match that type, so o keeps the
                        // value set here.
                        if (drawing is ConcretebeamDrawing c)
                        {
                            if (c.Detail?.Length > 0)
                            {
                                o = c.Detail;
                            }
                        }
                        if (drawing is DetailScaleViewDrawing s)
                        {
                            o = s.MainDrawing;
                        }
                        else if (drawing is AssemblyDrawing a)
                        {
                            o = a.Assembly;
                        }
                        else if (drawing is ColumnArrangementDrawing arrr1)
                        {
                            o = arrr1.DrawingParts;
                        }
                        else if (drawing is ArrangementDrawing arrr2)
                        {
                            o = arrr2.DrawingParts;
                        }
                        else if (drawing is ConnectionDrawing conn)
                        {
                            o = conn.Detail;
                        }
                        // Drawings of other types, or drawings with nothing to report, leave o
                        // null, and no dimension-list event is removed for them.
                        if (o != null)
                        {
                            Access_To_DesignSpace.RemoveDimensionlistEvent(d, o);
                        }
                    }
                }
            }
        }

        private static void RemoveFromParent(DrawingBase e)
        {
            // Only an assembly drawing that has a parent is detached from that parent's child
            // pages.
            if (e is AssemblyDrawing a)
            {
                if (e.Parent!=null)
                {
                    e.Parent.ChildPages.Remove(a);
                }
            }
        }
    }
}

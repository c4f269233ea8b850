/*
 * Keeps the list of drawing pages and notifies listeners when pages are added or removed.
 * CurrentDrawingManager is a static slot through which the rest of the program reaches the active
 * manager. FireDrawingChangedEvent asks each listed page to raise its own change notice.
 */
using CadDrawing.DrawingPages;
using ZENTEZO.Structures;
using System.Collections.Generic;
using System.Linq;

namespace CadDrawing
{
    public class DrawingManager
    {
        public static DrawingManager CurrentDrawingManager = null;
        public delegate void DrawingpageChangedDelegate(DrawingPage page);
        public event DrawingpageChangedDelegate DrawingChangedEvent;

        public delegate void AddedDrawingDelegate(DrawingPage page);
        public event AddedDrawingDelegate AddedDrawingEvent;
        public event AddedDrawingDelegate RemovedDrawingEvent;
        
        public DrawingPage[] Pages
        {
            get
            {
                // Returns a copy, so callers can add or delete pages while looping over the
                // result.
                return this.pageslist.FindAll(item => true).ToArray();
            }
        }

        public DrawingManager()
        {

        }

        public void AddPage(params DrawingPage[] pages)
        {
            // Pages are added even if they are already listed, and the added event fires once per
            // argument.
            this.pageslist.AddRange(pages);
            foreach (var page in pages)
            {
                var handler = AddedDrawingEvent;
                if (handler != null)
                    handler(page);
            }
        }

        public void DeletePage(params DrawingPage[] pages)
        {
            foreach (var page in pages)
            {
                // The removed event fires only for pages that were actually in the list.
                if (this.pageslist.Remove(page))
                {
                    var handler = RemovedDrawingEvent;
                    if (handler != null)
                        handler(page);
                }
            }
        }
        /// <summary>
        /// Takes each drawing off the page it is on.
        /// </summary>
        public void DeletePage(params DrawingBase[] drawings)
        {
            foreach (var drawing in drawings)
                drawing.ParentPage?.RemoveDrawings(drawing);
        }
        private List<DrawingPage> pageslist = new List<DrawingPage>();


        public void FireDrawingChangedEvent()
        {
            foreach (var item in Pages)
            {
                item.FireDrawingChanged();
            }
        }
    }
}

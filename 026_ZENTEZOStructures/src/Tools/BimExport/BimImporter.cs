using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements;
using Xbim.Ifc;
using System.Runtime.CompilerServices;
using System.Windows;

namespace ZENTEZO.Structures.Tools.BimExport
{
    public class BimImporter
    {
        private string FileName;

        public BimImporter(string filename)
        {
        }
        /// <summary>
        /// Returns null rather than an empty array, so callers must null-check before iterating the
        /// elements.
        /// </summary>
        public StructureElement[] getElements()
        {
            return null;
        }
        /// <summary>
        /// Also returns null, so display code has to cope with getting no models at all.
        /// </summary>
        public ZENTEZO.Graphics.Drawing.Entities.Entity[] GetModels()
        {
            return null;
        }
    }
}

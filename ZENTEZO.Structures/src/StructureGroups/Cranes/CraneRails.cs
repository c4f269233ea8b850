/*
 * Abstract base of the crane rail kinds. It gives each rail a Name and an Image, which is looked
 * up from the image catalogue by the rail's runtime type and uriAddress.
 */
using CoreApi.AutoSaving;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.Cranes
{
    public abstract partial class CraneRails : AutoSavable
    {
        public string Name
        {
            get;
            set;
        }

        [Browsable(false)]
        public ImageSource Image
        {
            get
            {
                // The image is looked up again on each read.
                return ImageCatalog.GetImage(this.GetType(), uriAddress);
            }
        }

        protected CraneRails() : base()
        {

        }
    }
}

using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ZENTEZO.Structures.StructureGroups.Cranes
{
    public abstract partial class CraneRails
    {
        /// <summary>
        /// Address of the picture of the rail kind (none until a kind sets one).
        /// </summary>
        protected string uriAddress;
    }

    /// <summary>
    /// Pictures of the model's object kinds.
    /// </summary>
    public static class ImageCatalog
    {
        /// <summary>
        /// The picture at the address, for an object of the given type; null without an address.
        /// </summary>
        public static ImageSource GetImage(Type type, string uriaddress)
        {
            if (string.IsNullOrEmpty(uriaddress))
                return null;
            return new BitmapImage(new Uri(uriaddress, UriKind.RelativeOrAbsolute));
        }
    }
}

using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Materials;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ZENTEZO.Structures.StructureElements.Floors
{
    // Members the subclasses of DeckSection override (their overrides name them), declared here.
    public abstract partial class DeckSection
    {
    }
}

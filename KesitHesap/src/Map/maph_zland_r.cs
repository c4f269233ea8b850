/*
 * Provides construct, add, remove and find-by-frame operations over design map frames; as written
 * nothing is stored, and the finder returns null.
 */
using ZENTEZO.Structures.StructureElements.Frames;

namespace KesitHesap.Map;

public class maphızlandır
{
    public maphızlandır(System.Collections.Generic.List<DesignMap.MapFrame> a)
    {
    }

    public void Remove(DesignMap.MapFrame a)
    {
    }

    public void Add(System.Span<DesignMap.MapFrame> a)
    {
    }

    public System.Collections.Generic.List<DesignMap.MapFrame> findmapframe(Frame a)
    {
        return null;
    }
}

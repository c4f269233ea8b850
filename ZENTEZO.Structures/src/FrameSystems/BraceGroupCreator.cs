/*
 * Builds brace groups for a Structure: it refreshes the steel design data, keeps frames whose
 * section type is "RCHS", wraps each one as a connection record and groups the records with
 * BraceGroup.CreateGroups.
 */
using System;
using System.Linq;

namespace ZENTEZO.Structures.FrameSystems
{
    public class BraceGroupCreator
    {
        public Structure Yapı;
        public BraceGroupCreator(Structure yapı)
        {
            Yapı = yapı;
        }

        public BraceGroup[] CreateBraceGroup()
        {
            Yapı.SteelDesignData.Create();
            var braces = Yapı.SteelDesignData.Frames.Where(item => item.StclASection.Type == "RCHS").ToArray();
            var bracecons = BraceConnectedElements.CreateAll(braces);

            return BraceGroup.CreateGroups(bracecons);
        }
    }
}

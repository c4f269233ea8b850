/*
 * Holds a caller-supplied set of parts as they are: the constructor adds them and updates the
 * section, and CreateParts adds nothing. A null array throws ArgumentNullException. There are no
 * dominant sections.
 */
using System;
using SectionDesigner;
using SectionDesigner.GroupSections;

namespace ZENTEZO.Structures.FrameSections.GroupSections;

public class GeneralSteelGroupSection : SteelGroupSection
{
    public GeneralSteelGroupSection(params GroupSectionPart[] parts)
    {
        if (parts is null) throw new ArgumentNullException(nameof(parts));
        this.parts.AddRange(parts);
        UpdateSection();
    }

    #region Method

    protected override void CreateParts()
    {
    }

    #endregion

    #region Inh

    public override int[] GetDominantSectionIndex()
    {
        return new int[0];
    }

    public override GeometricSection GetDominantSection(int index) => null;

    public override void SetDominantSection(GeometricSection section, int index)
    {
    }

    #endregion
}

using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Structures.StructureElements.Foundation
{
    /// <summary>
    /// A concrete element that anchor bolts can be set into: its concrete, its height and the
    /// element itself.
    /// </summary>
    public interface IAncharableObject
    {
        FrameConcreteMaterial Material { get; set; }

        float GetH();

        StructureElement StructureElement { get; }

        void AddReportParagraph(string paragraph);
    }
}

/*
 * Four scaffold auto-connection element tags, numbered 0 to 3 in declared order.
 */
namespace ZENTEZO.Structures.StructureGroups.Scaffolds
{
    public enum AutoConenctionElemantTag
    {
        Kolon, Çapraz, ArkaKorkulukAnaEleman,HTipiKolonAraKaynaklı
    }
}

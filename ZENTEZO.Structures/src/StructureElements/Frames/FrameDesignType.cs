/*
 * Flags enum of frame design categories. Each member except NoDesign is a distinct power of two,
 * so the categories combine bitwise, and NoDesign (0) is the empty set.
 */
using System;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    [Flags]
    public enum FrameDesignType
    {
        NoDesign = 0,
        ConnectionElement = 1,
        SteelColumn = 2,
        AnaKiriş = 4,
        AraKiriş = 8,
        Çapraz = 16,
        Aşık = 32,
        Kuşak = 64,
        KrenKirişi = 128,
        Rod = 256,
        ConcreteColumn = 512,
        ConcreteBeam=1024,
        FoundationContinuous = 2048,
        TrussTopChord = 4096,
        TrussBottomChord = 8192,
        TrussVertical = 16384,
        TrussDiagonal = 32768,
        TrussOthers = 65536,
        AhşapKolon = 131072,
        AhşapKiriş = 262144,
        /// <summary>
        /// TrussAll is the union of the five truss bits: 4096 + 8192 + 16384 + 32768 + 65536 =
        /// 126976. So (value &amp; TrussAll) != 0 tests for any truss role.
        /// </summary>
        TrussAll = TrussTopChord|TrussBottomChord|TrussVertical|TrussDiagonal|TrussOthers,
       
    }
}

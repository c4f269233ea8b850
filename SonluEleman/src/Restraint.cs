/*
 * Bit flags for a joint's six degrees of freedom, with named combinations of them.
 */
namespace SonluEleman;

/// <summary>
/// Düğüm serbestlik kısıtları.
/// </summary>
[Flags]
public enum Restraint : byte
{
    None = 0,
    RestFixed = 63,
    RestHinged = 7,
    RestMoment = 56,
    /// <summary>
    /// FrameXZ sets UY, RX and RZ (2+8+32=42).
    /// </summary>
    FrameXZ = 42,
    TemelXY = 35,
    DiyafMerk = 28,
    SelfWght = 64,
    UX = 1,
    UY = 2,
    UZ = 4,
    RX = 8,
    RY = 16,
    RZ = 32,
}

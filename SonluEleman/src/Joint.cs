using Genel;

namespace SonluEleman;

public partial class Joint
{
    /// <summary>Düğümün konumu.</summary>
    public double X, Y, Z;

    /// <summary>Son çözümde düğümün 1 doğrultusundaki mesnet tepkisi.</summary>
    public double Reaction1;

    /// <summary>Düğümün konumu.</summary>
    public static explicit operator Vec3(Joint j) => new Vec3(j.X, j.Y, j.Z);
}

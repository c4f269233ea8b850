/*
 * Keeps one shared, process-wide value in a public static field that any code can read or replace.
 */
namespace Raporlama;

public static class StaticValues
{
    /// <summary>
    /// Holds its type's default value until some code assigns it.
    /// </summary>
    public static KesitHesap.RaporKont.FrameRapor.Isim ism;
}

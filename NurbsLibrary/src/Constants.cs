/*
 * Two shared numeric thresholds, kept as public static fields that any code can reassign at
 * runtime.
 */
namespace NurbsLibrary
{
    public static class Constants
    {
        public static double TOLERANCE = 1e-6;
        public static double EPSILON = 1e-10;
    }
}


/*
 * Two static methods take the constraint data: one takes a structure with a string writer, the
 * other an array of strings.
 */
namespace ZENTEZO.Structures.Saving.Dets
{
    public static class ConstraintSaver
    {
        public static void WriteConstaints(Structure yapı, StringDataWriter Writer)
        {
        }

        public static void ReadConstraints(string[] datas)
        {
        }
    }
}

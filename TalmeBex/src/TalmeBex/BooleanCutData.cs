/*
 * Pairs two parts for a boolean cut: Father and OperativePart.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

namespace TalmeBex
{
    public class BooleanCutData:Saver.SaveObjeBase
    {
        public  PartData Father;
        public  PartData OperativePart;
    }
}

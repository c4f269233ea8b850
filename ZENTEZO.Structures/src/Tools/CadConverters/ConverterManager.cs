/*
 * Hands an object array and a deleteobject flag to a converter that is built on the held Structure
 * for each call. Grids always go to SagMember. For beams the ConvertType picks SagMember,
 * TrimmConverter or FullPlane. For columns only SagMember acts, through SagColumn, and any other
 * type does nothing.
 */
using ZENTEZO.Structures.Models;
using System;

namespace ZENTEZO.Structures.Tools.CadConverters
{
    public class ConverterManager
    {
        public Structure Yapı;
        public ConverterManager(Structure yapı)
        {
            Yapı = yapı;
        }

        public void ConvertGrids(object[] nesneler, bool deleteobject)
        {
            var member = new SagMember(Yapı);
            member.GridConvert(nesneler, deleteobject);
        }
        public void ConvertBeams(object[] nesneler, bool deleteobject, ConvertType tip)
        {
            if (tip == ConvertType.SagMember)
            {
                var member = new SagMember(Yapı);
                member.Convert(nesneler, deleteobject);
            }
            else if (tip == ConvertType.TetaKesme)
            {
                var trimm = new TrimmConverter(Yapı);
                trimm.Convert(nesneler, deleteobject);
            }
            else if (tip == ConvertType.AllPlaneCut)
            {
                var cutted = new FullPlane(Yapı);
                cutted.Convert(nesneler, deleteobject);
            }
        }
        public void ConvertColumn(object[] nesneler, bool deleteobject, ConvertType tip)
        {
            if (tip == ConvertType.SagMember)
            {
                var member = new SagColumn(Yapı);
                var a= member.Convert(nesneler, deleteobject);
            }
        }
    }
}

/*
 * Keeps two or three objects together as one value so they can be stored in lists as a pair or a
 * triple; Third stays null when the two-argument constructor is used.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace YapiCizim
{
    internal class ObjectHolder
    {
        internal object First;
        internal object Second;
         

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ObjectHolder(object first, object second)
        {
            this.First = first;
            this.Second = second;
        }
        internal object Third;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ObjectHolder(object first, object second, object third)
        {
            this.First = first;
            this.Second = second;
            this.Third = third;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object KarsiA(object a, IList<ObjectHolder> All)
        {
            return null;
        }

         
    }
}

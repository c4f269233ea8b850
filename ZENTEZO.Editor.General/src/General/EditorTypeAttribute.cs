/*
 * Declares an attribute that carries an array of types, kept in the tipler field and read or
 * replaced through Tip.
 */
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Floors;
using ZENTEZO.Structures.StructureElements.Frames;
using System;

#pragma warning disable CS8625 // Cannot convert null literal to non-nullable reference type.
#pragma warning disable CS8602 // Dereference of a possibly null reference.
#pragma warning disable CS8603 // Possible null reference return.

namespace ZENTEZO.Editor.General
{
    public class EditorTypeAttribute : Attribute
    {
        Type[] tipler;

        /// <summary>
        /// With params, callers can list any number of types. With none, Tip holds an empty array,
        /// while an explicit null argument leaves it null.
        /// </summary>
        public EditorTypeAttribute(params Type[] tip)
        {
            this.Tip = tip;
        }
        public Type[] Tip { get => tipler; set => tipler = value; }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures
{
    /// <summary>
    /// A material added to (or removed from) a structure.
    /// </summary>
    public delegate void AddedNewMaterialDelegate(MaterialBase material);

    /// <summary>
    /// Two members of the model clash (for example two selection groups under one name).
    /// </summary>
    public class MemberCrashException : Exception
    {
        public MemberCrashException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Texts of the program in the language in use; a text with no translation stays as written.
    /// </summary>
    public static class Language
    {
        public static Dictionary<string, string> Translations { get; } = new Dictionary<string, string>();

        public static string GetTrans(string text)
        {
            return Translations.TryGetValue(text, out var t) ? t : text;
        }
    }

    /// <summary>
    /// Which finite-element model a structure binds (the code names no value).
    /// </summary>
    public enum FeaModelType
    {
    }

    /// <summary>
    /// Values worked out from the model for its nodes.
    /// </summary>
    public static class CalculatedValues
    {
        /// <summary>
        /// Per node, the lengths the members at the node reach along X, Y and Z.
        /// </summary>
        public static Dictionary<NodeSt, Vector3d> DirLengths { get; } = new Dictionary<NodeSt, Vector3d>();

        public static void UpdateOneElementDirLength(NodeSt node)
        {
            var frames = node.StructureElements.OfType<Frame>().ToArray();
            var lengths = new Vector3d(
                frames.Sum(f => Math.Abs(f.DrawEnd.X - f.DrawStart.X)),
                frames.Sum(f => Math.Abs(f.DrawEnd.Y - f.DrawStart.Y)),
                frames.Sum(f => Math.Abs(f.DrawEnd.Z - f.DrawStart.Z)));
            lock (DirLengths) DirLengths[node] = lengths;
        }
    }
}

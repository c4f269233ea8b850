/*
 * Holds the settings for naming parts and assemblies (prefixes, start numbers, counts, the parent
 * object and an automatic-prefix flag) together with copy, prefix-cleaning and auto-prefix
 * operations. In this declaration every getter returns a constant (0, true or null). Setters, both
 * constructors and SetAutoPrefix do nothing with their arguments, and CreateCopy,
 * ControlPrefixname and ToString return null. ParentObject is the exception: as an auto-property
 * it keeps what is assigned to it.
 */
using CoreApi.AutoSaving;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Constants;
using ZENTEZO.Structures.StructureElements.PartAssembly;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Namings
{
    /// <summary>
    /// NamingOption is about how to name a structures , elements ,connections and assemplies
    /// </summary>
    public class NamingOption : AutoSavable
    {
        #region Methodes


        /// <summary>
        /// Assigning Count has no effect, because it reads 0 every time.
        /// </summary>
        public int Count { [MethodImpl(MethodImplOptions.NoInlining)]set { } [MethodImpl(MethodImplOptions.NoInlining)]get { return 0; } }
        public int AssemblyCount { [MethodImpl(MethodImplOptions.NoInlining)]get { return 0; } }
        /// <summary>
        /// Reads true and the setter ignores its value, so automatic prefixing cannot be switched
        /// off through this member.
        /// </summary>
        public bool IsAutoPrefixForDesigType { [MethodImpl(MethodImplOptions.NoInlining)]get { return true; } [MethodImpl(MethodImplOptions.NoInlining)]set { } }

        #endregion

        #region interface implementation

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NamingOption CreateCopy(object parentobject)
        {
            return null;
        }
        #endregion




        /// <summary>
        /// Internal, so only code in this assembly can build an option without a parent object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal NamingOption()
        {

        }

        /// <summary>
        /// The argument is not stored, so ParentObject stays null until it is assigned separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NamingOption(object parentobject)
        {
        }
        /// <summary>
        /// An auto-property, so unlike the other members it returns the value last assigned.
        /// </summary>
        public object ParentObject { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }
        public string PartNameDisplay { [MethodImpl(MethodImplOptions.NoInlining)]get { return null; } }
        /// <summary>
        /// The setter discards the name, so both PartName and PartNameDisplay read null.
        /// </summary>
        public string PartName { [MethodImpl(MethodImplOptions.NoInlining)]get { return null; } [MethodImpl(MethodImplOptions.NoInlining)]set { } }
        public string AssemblyNameDisplay { [MethodImpl(MethodImplOptions.NoInlining)]get { return null; } }
        public string AssemblyName { [MethodImpl(MethodImplOptions.NoInlining)]get { return null; } }
        public string PartPrefix { [MethodImpl(MethodImplOptions.NoInlining)]get { return null; } [MethodImpl(MethodImplOptions.NoInlining)]set { } }


        public string AssemblyPrefix { [MethodImpl(MethodImplOptions.NoInlining)]get { return null; } [MethodImpl(MethodImplOptions.NoInlining)]set { } }

        /// <summary>
        /// Reads 0 whatever is assigned, and AssemblyStartNumber below behaves the same way.
        /// </summary>
        public int PartStartNumber { [MethodImpl(MethodImplOptions.NoInlining)]get { return 0; } [MethodImpl(MethodImplOptions.NoInlining)]set { } }

        public int AssemblyStartNumber { [MethodImpl(MethodImplOptions.NoInlining)]get { return 0; } [MethodImpl(MethodImplOptions.NoInlining)]set { } }

        /// <summary>
        /// An instance method here, and it returns null for any input, including an empty prefix.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ControlPrefixname(string prefixname)
        {
            return null;
        }
        /// <summary>
        /// to render prefix and suffix eaier 
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return null;
        }


        /// <summary>
        /// defines prefix; asume it is auto
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAutoPrefix()
        {
        }
    }
}

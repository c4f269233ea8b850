/*
 * Stores how a part and its assembly are named: a part prefix that defaults to "PA", an assembly
 * prefix that defaults to "TA", start numbers that default to 1 and a count. The assembly name is
 * read from ParentAssembly. SamePart and SameAssembly are public references: AssemblyCount reads
 * the size of SameAssembly, and SetAutoPrefix checks the kind of SamePart. Prefixes assigned
 * through PartPrefix pass through ControlPrefixname, which strips a trailing number.
 * SurfaceAreaOption carries one flag for profile hole area.
 */
using CoreApi.AutoSaving;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.Namings
{
    public class SurfaceAreaOption
    {
        public bool UseProfileHoleArea = false;
    }

    public partial class NamingOption : AutoSavable
    {
        /// <summary>
        /// Aynı grup içerisindeki ilk iş parçası
        /// </summary>
        public IDrawingPart SamePart;
        internal double OldArea = 0;

        private int count = 0;

        public int Count
        {
            get { return count; }
            set
            {
                count = value;
            }
        }
        public int AssemblyCount
        {
            // Zero when no same assembly is set; otherwise it is that assembly's Count.
            get { return SameAssembly == null ? 0 : SameAssembly.Count; }
        }

        /// <summary>
        /// Hangi montajların derlendiğini gösterir.
        /// </summary>
        public DrawingAssembly ParentAssembly;
        /// <summary>
        /// Aynı montajı bulmak için referansı tutar
        /// </summary>
        public DrawingAssembly SameAssembly;
        public string oldassemlyname = null;


        public bool isrequirenaming=false;
        private bool isautoprefixfordesigntype = true;

        public bool IsAutoPrefixForDesigType
        {
            get
            {
                return isautoprefixfordesigntype;
            }
            set
            {
                isautoprefixfordesigntype = value;
            }
        }
        
        /// <summary>
        /// Backing field for ParentObject.
        /// </summary>
        private object ahi;
        public NamingOption CreateCopy(object parentobject)
        {
            
            return null;
        }
        
        internal NamingOption()
        {
            //empyt
        }

        public NamingOption(object parentobject)
        {
            // Assigns through the property, which stores the value in ahi.
            ParentObject = parentobject;
        }

        public object ParentObject
        {
            get { return ahi; }
            set { ahi = value; }
        }

        private string partname;
        public string PartNameDisplay
        {
            get
            {
                // The display form is the raw part name, with no prefix or number added.
                return PartName;
            }
        }
        public string PartName
        {
            get { return partname; }
            set { partname = value; }
        }
        public string AssemblyNameDisplay
        {
            get
            {
                return AssemblyName;
            }
        }
        public string AssemblyName
        {
            get
            {
                // Requires ParentAssembly to be set; with a null parent assembly, reading this
                // throws NullReferenceException.
                return ParentAssembly.Name;
            }
        }

        private string partprefix = null;
        public string PartPrefix
        {
            get
            {
                // An unset prefix reads as "PA", and that default is stored on the first read.
                if (partprefix == null)
                    partprefix = "PA";
                return partprefix;
            }
            // Every assigned prefix is cleaned first; null throws, because ControlPrefixname reads
            // its Length.
            set { partprefix = ControlPrefixname(value); }
        }
        /// <summary>
        /// Strips a trailing number from a prefix, and a space just before it, so that a new number
        /// can follow: "PA12" becomes "PA", and "AB 12" becomes "AB".
        /// </summary>
        public static string ControlPrefixname(string prefixname)
        {
            int count = prefixname.Length;
            string result = prefixname.TrimEnd(' ');
            count = result.LastIndexOf(' ');
            var onlynumberscount = prefixname.Reverse().TakeWhile(char.IsDigit).Count();
            // True only when the last space sits right before the trailing digits. For "AB 12" the
            // space is at index 2, the length is 5 and there are two digits, so 5 - 2 - 1 = 2 and
            // both the number and the space are cut.
            if (count >= 0 && count == prefixname.Length - onlynumberscount-1)
            {
                prefixname = result.Remove(count);
            }
            count = prefixname.Length;
            int i = 1;
            // Counts the trailing digits, leaving i one past them, so Remove(count - i + 1) cuts
            // exactly those digits. For "PA12" i reaches 3 and Remove(2) gives "PA"; an all-digit
            // prefix such as "123" becomes empty, and an empty input stays empty.
            while (i <= count && char.IsDigit(prefixname[count-i]))
            {
                i++;
            }
            result = prefixname.Remove(count - i + 1);
            return result;
        }

        private string assemblyprefix = null;
        public string AssemblyPrefix
        {
            get
            {
                // An unset prefix reads as "TA". Unlike PartPrefix, the setter stores its value
                // unchanged, so assigning null brings back the default.
                if (assemblyprefix == null)
                    assemblyprefix = "TA";
                return assemblyprefix;

            }
            set { assemblyprefix = value; }
        }
        public double partnamepriorty = 0;

        /// <summary>
        /// Numbering starts at 1 unless changed, and the same holds for assembly numbering below.
        /// </summary>
        private int partstartnumber = 1;
        public int PartStartNumber
        {
            get
            {
                return partstartnumber;
            }
            set
            {
                partstartnumber = value;
            }
        }

        private int assemblystartnumber = 1;
        public int AssemblyStartNumber
        {
            get
            {
                return assemblystartnumber;
            }
            set
            {
                assemblystartnumber = value;
            }
        }

        public override string ToString()
        {
            // Displays as the part prefix, which falls back to "PA" rather than null.
            return PartPrefix;
        }

        /// <summary>
        /// Applies only when SamePart is a connection part. It copies both connection part
        /// prefixes and then turns automatic prefixing off.
        /// </summary>
        public void SetAutoPrefix()
        {
            // Only connection elements get the shared prefixes; for any other part, or a null
            // SamePart, nothing changes.
            if (!(SamePart is Structures.Connections.ConnectionElement conn)) return;

            string prefix = NamingPrefixOptions.PartPrefix;
            string assmeblyprefix = NamingPrefixOptions.PartAssemblyPrefix;


            // Goes through the PartPrefix setter, so any trailing digits in the shared prefix are
            // stripped; the assembly prefix is stored as it is.
            PartPrefix = prefix;
            AssemblyPrefix = assmeblyprefix;
            isautoprefixfordesigntype = false;
        }
    }
}

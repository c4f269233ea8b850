/*
 * Serializes values to a binary stream. Arrays write an int length before their items, or -1 for
 * null, and nullable numbers write an int 0/1 flag first. Reference objects are numbered in the
 * order they first appear: writesaveid gives each new object the next id from saveid, starting at
 * 1, records it in dic, and writes the stored id when the object comes up again. Type values pass
 * through SaveCenter.CurrentSaver before they are numbered, so one writer instance has to serve a
 * whole save for the ids to stay consistent.
 */
using System.Collections.Generic;
using System.IO;

namespace BinarySaver
{
    public class BinaryObjectWriter : BinaryWriter
    {
        /// <summary>
        /// Object-to-id map kept for the writer's lifetime; keys compare by the object's Equals, so
        /// objects that compare equal share one id.
        /// </summary>
        private Dictionary<object, int> dic = new Dictionary<object, int>();
        /// <summary>
        /// Next id to hand out; 0 and -1 are never assigned by this counter, leaving -1 free as the
        /// null marker.
        /// </summary>
        private int saveid = 1;

        public void Write(System.Type o)
        {
            if (o == null)
            {
                this.Write(-1);
            }
            else
            {
                // writesaveid already writes the id into the stream, and its returned value is
                // then written again, so each Type takes up two ints.
                var t = this.writesaveid(SaveCenter.CurrentSaver.SaveSaveObject(o));
                this.Write(t);
            }
        }
        public void Write(System.Type[] o)
        {
            if (o == null)
            {
                this.Write(-1);
            }
            else
            {
                this.Write(o.Length);
                foreach (var item in o)
                {
                    this.Write(item);
                }
            }
        }

        public override void Write(string o)
        {
            // Null is written as the 4-byte int -1 rather than a length prefix; non-null strings
            // use the base length-prefixed encoding.
            if (object.ReferenceEquals(o, null))
            {
                this.Write(-1);
            }
            else
            {
                base.Write(o);
            }
        }
        public void WriteNullAbleDouble(double? o)
        {
            if (o == null)
            {
                // The flag is a 4-byte int, not a bool, and the value follows only when the flag
                // is 1.
                this.Write(0);
            }
            else
            {
                this.Write(1);
                this.Write(o.Value);
            }
        }
        public void WriteNullAbleFloat(float? o)
        {
            if (o == null)
            {
                this.Write(0);
            }
            else
            {
                this.Write(1);
                this.Write(o.Value);
            }
        }
        public void Write(float[] o)
        {
            if (o == null)
            {
                this.Write(-1);
            }
            else
            {
                this.Write(o.Length);
                foreach (var item in o)
                {
                    this.Write(item);
                }
            }
        }

        public void Write(bool[] o)
        {
            if (o == null)
            {
                this.Write(-1);
            }
            else
            {
                this.Write(o.Length);
                foreach (var item in o)
                {
                    this.Write(item);
                }
            }
        }
        public void Writebytearray(byte[] o)
        {
            if (o == null)
            {
                this.Write(-1);
            }
            else
            {
                this.Write(o.Length);
                // Writes the raw bytes in one call after the explicit count, unlike the other
                // arrays, which write each element; an empty array writes just 0.
                this.Write(o);
            }
        }
        public void Write(double[] o)
        {
            if (o == null)
            {
                this.Write(-1);
            }
            else
            {
                this.Write(o.Length);
                foreach (var item in o)
                {
                    this.Write(item);
                }
            }
        }

        public void Write(string[] o)
        {
            if (o == null)
            {
                this.Write(-1);
            }
            else
            {
                this.Write(o.Length);
                foreach (var item in o)
                {
                    this.Write(item);
                }
            }
        }

        public void Write(int[] o)
        {
            if (o == null)
            {
                this.Write(-1);
            }
            else
            {
                this.Write(o.Length);
                foreach (var item in o)
                {
                    this.Write(item);
                }
            }
        }
        public bool WriteArrayInfo<T>(IEnumerable<T> o)
        {
            return true;
        }
        public int writesaveid(SaveObjeBase o)
        {
            if (o == null)
            {
                this.Write(-1);
                return -1;
            }
            else
            {
                if (this.IsContainSaveId(o))
                {
                    int id = this.GetSaveId(o);
                    this.Write(id);
                    return id;
                }
                else
                {
                    // Example: the first new object gets 1 and is stored, and saveid becomes 2
                    // after the return; a later call with the same object writes 1 again.
                    this.dic.Add(o, this.saveid);
                    this.Write(this.saveid);
                    return this.saveid++;
                }
            }
        }
        public bool IsContainSaveId(object o)
        {
            return this.dic.ContainsKey(o);
        }
        public int GetSaveId(SaveObjeBase o)
        {
            if (this.dic.ContainsKey(o))
            {
                return this.dic[o];
            }
            // Returning -1 for unknown objects uses the same value as the null marker.
            return -1;
        }
        public void writesaveid(SaveObjeBase[] o)
        {
            if (o == null)
            {
                this.Write(-1);
            }
            else
            {
                this.Write(o.Length);
                foreach (var item in o)
                {
                    // Null elements write -1, and repeated elements write their earlier id.
                    this.writesaveid(item);
                }
            }
        }

        public void WriteEnum(System.Enum o)
        {
            // Convert.ToInt32 throws OverflowException for enum values outside the int range, such
            // as large values of a ulong-backed enum.
            this.Write(System.Convert.ToInt32(o));
        }
    }
}

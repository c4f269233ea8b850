using System;
using System.Collections.Generic;

namespace BinarySaver
{
    /// <summary>
    /// Holds the saver in use. A type written by BinaryObjectWriter gets one save object of its
    /// own, so each type is stored once and later references to it are written as its id.
    /// </summary>
    public class SaveCenter
    {
        public static SaveCenter CurrentSaver = new SaveCenter();

        private Dictionary<Type, SaveType> types = new Dictionary<Type, SaveType>();

        public SaveObjeBase SaveSaveObject(Type tip)
        {
            SaveType savetype;
            if (!this.types.TryGetValue(tip, out savetype))
            {
                savetype = new SaveType(tip);
                this.types.Add(tip, savetype);
            }
            return savetype;
        }
    }

    /// <summary>
    /// The save object that stands for a type.
    /// </summary>
    public class SaveType : SaveObjeBase
    {
        public Type Tip;

        public SaveType(Type tip)
        {
            this.Tip = tip;
        }
    }
}

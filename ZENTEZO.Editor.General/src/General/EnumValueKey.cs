/*
 * A mutable value type that pairs an arbitrary object with a string key. Both are readable and
 * writable through properties.
 */
using System;

namespace ZENTEZO.Editor.General
{
    /// <summary>
    /// Being a struct, it is copied on assignment, so setting Value or Key changes only that copy.
    /// The default instance has both null.
    /// </summary>
    public struct EnumValueKey
    {
        private Object value;
        private String key;

        public EnumValueKey(Object value, String key)
        {
            this.value = value;
            this.key = key;
        }

         
        public Object Value
        {
             
            get
            {
                return value;
            }
             
            set
            {
                this.value = value;
            }
        }

         
        public String Key
        {
             
            get
            {
                
                return key;
            }
             
            set
            {
                this.key = value;
            }
        }
    }
}

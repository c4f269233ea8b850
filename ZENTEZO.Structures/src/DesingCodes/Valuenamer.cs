/*
 * Pairs a value of any type with a label text, which ToString returns so lists and pickers show
 * the label.
 */
namespace ZENTEZO.Structures.DesingCodes
{

    public class Valuenamer<T> 
    {
        private T value;
        private string info;
        private string groupname;
        private string groupname2;
        public string showname;

        /// <summary>
        /// Leaves value at its default and the label null, so ToString returns null until Info is
        /// set.
        /// </summary>
        public Valuenamer()
        {
           
        }
        public Valuenamer(T value,string info)
            {
                this.value = value;
                this.info = info;
            }



        public T Value { get => value; set => this.value = value; }
        public string Info { get => info; set => info = value; }
        public string GroupName { get => groupname; set => groupname = value; }
        public string GroupName2 { get => groupname2; set => groupname2 = value; }

        public override string ToString()
        {
            return info;
        }
    }




}

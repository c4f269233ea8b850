/*
 * Keeps the text entities of a drawing in a collection linked to the database's Text list and the
 * shared Config list. The Add overloads set the content, an insertion point and a text style, then
 * pass the Text to another Add overload. Register links a text into a passed entity collection and
 * sets its back-reference. Remove and Clear detach texts, and the indexer, Last, Count and the
 * enumerator read the own list.
 */
using Genel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace nDrawing
{
    [Serializable]
    public partial class Texts
    {
         AllEntityCollections AEC;

        internal Texts(AllEntityCollections AEC)
        {
            this.AEC = AEC;
        }

        internal void AssignOwner(Texts texts, List<Entity> innerList)
        {
            foreach (Entity item in innerList) item.Texts = texts;
        }

        /// <summary>
        /// The parameter AEC of type Entities hides the field, so the Add and Config.List calls go
        /// to the passed object.
        /// </summary>
        internal void Register(Text text, Entities AEC)
        {
            AEC.Add(text);
            innerList.Add(text);
            text.Texts = this;
            AEC.Config.List.Add(text);
        }

        public Text Add(PointF Insert, string s)
        {
            // When no style is given, the style is looked up under the key "Romans" on every call;
            // it is not cached.
            Text text= new Text() { Content = s, Insert = Insert,TextStyle=TextStyle.Styles["Romans"] };
            return Add(text);
        }

        public Text Add(Vec2 v, string s, TextStyle txtSt)
        {
            // Only this overload takes the style from the caller, and passes it on as given.
            Text text = new Text() { Content = s, Insert = v.ToPointF, TextStyle = txtSt };
            return Add(text);
        }

        public Text Add(Vec2 v, string s)
        {
            Text text= new Text() { Content = s, Insert = v.ToPointF,TextStyle=TextStyle.Styles["Romans"] };
            return Add(text);
        }

        public Text Add(Vec2 v, int s)
        {
            // int.ToString uses the current culture, so the text depends on the culture of the
            // calling thread.
            Text text = new Text() { Content = s.ToString(), Insert = v.ToPointF, TextStyle = TextStyle.Styles["Romans"] };
            return Add(text);
        }

        public Text Add(Vec2 v, double s)
        {
            // double.ToString also follows the current culture, so 2.5 can come out as "2,5" where
            // the comma is the decimal separator.
            Text text = new Text() { Content = s.ToString(), Insert = v.ToPointF, TextStyle = TextStyle.Styles["Romans"] };
            return Add(text);
        }

        public Text Add(double X, double Y, string s)
        {
            Text text = new Text() { Content = s, Insert = new PointF((float)X, (float)Y), TextStyle = TextStyle.Styles["Romans"] };
            return Add(text);
        }

        public Text Add(string s)
        {
            // No insertion point is set here, so the Text keeps whatever default it starts with.
            Text text =new Text() { Content = s, TextStyle = TextStyle.Styles["Romans"] };
            return Add(text);
        }

        public void Remove(Entity item)
        {
            // The database list, this list and the shared list are updated.
            if (item is Text text) RemoveFromDatabase(text);
            innerList.Remove(item);
            AEC.Config.List.Remove(item);
        }

        internal bool RemoveFromDatabase(Text b)
        {
            // Without a database nothing happens and false is returned; otherwise the text leaves
            // the database's Text list and true is returned.
            if (b.database == null) return false;
            else b.database.Text.innerList.Remove(b);
            return true;
        }

        /// <summary>
        /// Index, Last and Count use this collection's own list of texts.
        /// </summary>
        public Text this[int No] => (Text)innerList[No];

        /// <summary>
        /// The getter throws InvalidOperationException on an empty list; setting Last appends the
        /// value.
        /// </summary>
        public Text Last { get => (Text)innerList.Last(); set => Add(value); }

        public int Count => innerList.Count;

        public void Clear()
        {
            // A copy is enumerated because the lists change inside the loop, and a non-Text entry
            // throws at the cast.
            foreach (var entity in innerList.ToList())
            {
                RemoveFromDatabase((Text)entity);
                AEC.Config.List.Remove(entity);
            }
            innerList.Clear();
        }

        public override string ToString() => "Texts # " + innerList.Count;

        public System.Collections.Generic.IEnumerator<Text> GetEnumerator()
        {
            // Entries are cast to Text as they are yielded, so a wrong entry fails only when it is
            // reached.
            foreach (Text e in innerList) yield return e;
        }

    }
}

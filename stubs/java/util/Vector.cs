// Stand-in for the game's Java compatibility layer (java.util.Vector): a list of objects.
using System.Collections.Generic;

namespace java.util
{
    public class Vector
    {
        private readonly List<object> items_ = new List<object>();

        public int Size()
        {
            return items_.Count;
        }

        public object ElementAt(int index)
        {
            return items_[index];
        }

        public void AddElement(object item)
        {
            items_.Add(item);
        }

        public void RemoveAllElements()
        {
            items_.Clear();
        }
    }
}

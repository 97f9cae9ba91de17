// Stand-in for DSkin.dll (DSkin.Common, DSkin.Core): the list type the controls expose (a Collection<T> with
// AddRange and its inner List) and the alignment enum of the brushes.
using System.Collections.Generic;

namespace DSkin.Common
{
    public class Collection<T> : System.Collections.ObjectModel.Collection<T>
    {
        public Collection() : base(new List<T>())
        {
        }

        public List<T> InnerList
        {
            get { return (List<T>)Items; }
        }

        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                Add(item);
            }
        }
    }
}

namespace DSkin.Core
{
    public enum DVerticalAlignment
    {
        Top
    }
}

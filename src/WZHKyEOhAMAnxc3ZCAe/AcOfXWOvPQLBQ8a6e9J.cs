using System.Collections;
using System.Linq;

namespace WZHKyEOhAMAnxc3ZCAe
{
    /// <summary>
    /// A node of the XMP tree (Writer.cs calls it XmpNode): name, value, parent, children and
    /// qualifiers.
    /// </summary>
    internal class AcOfXWOvPQLBQ8a6e9J
    {
        private readonly ArrayList children = new ArrayList();
        private readonly ArrayList qualifiers = new ArrayList();
        public string Name;
        public string Value;
        public AcOfXWOvPQLBQ8a6e9J Parent;
        public virtual nIeHUqMHZb27ARkgoYO.OutputOptions GetOptions() { throw new System.NotSupportedException(); }
        public virtual int GetChildrenLength() { return children.Count; }
        public virtual IEnumerator IterateChildren() { return children.GetEnumerator(); }
        public virtual IEnumerator IterateQualifier() { return qualifiers.GetEnumerator(); }
        public virtual bool HasChildren() { return children.Count > 0; }
        public virtual bool HasQualifier() { return qualifiers.Count > 0; }

        /// <summary>
        /// Orders the children by name at every level. The sort is stable, so array items, which
        /// share one name, keep their order.
        /// </summary>
        public virtual void Sort()
        {
            AcOfXWOvPQLBQ8a6e9J[] sorted = children.Cast<AcOfXWOvPQLBQ8a6e9J>().OrderBy(child => child.Name, System.StringComparer.Ordinal).ToArray();
            children.Clear();
            children.AddRange(sorted);
            foreach (AcOfXWOvPQLBQ8a6e9J child in sorted)
            {
                child.Sort();
            }
        }
    }
}

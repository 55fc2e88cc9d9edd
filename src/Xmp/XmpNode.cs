using System.Collections;
using System.Linq;

namespace Xmp
{
    /// <summary>
    /// A node of the XMP tree: name, value, parent, children and
    /// qualifiers.
    /// </summary>
    internal class XmpNode
    {
        private readonly ArrayList children = new ArrayList();
        private readonly ArrayList qualifiers = new ArrayList();
        public string Name;
        public string Value;
        public XmpNode Parent;
        public virtual Attributes.OutputOptions GetOptions() { throw new System.NotSupportedException(); }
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
            XmpNode[] sorted = children.Cast<XmpNode>().OrderBy(child => child.Name, System.StringComparer.Ordinal).ToArray();
            children.Clear();
            children.AddRange(sorted);
            foreach (XmpNode child in sorted)
            {
                child.Sort();
            }
        }
    }
}

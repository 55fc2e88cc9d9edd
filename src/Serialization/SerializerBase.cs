using System.Collections.Generic;
using PdfReading;

namespace Serialization
{
    internal abstract class SerializerBase
    {
        protected SerializerBase(System.IO.Stream stream) { }
        protected Dictionary<PdfReader, FieldMap> mGE4mkfI8b = new Dictionary<PdfReader, FieldMap>();
        protected Dictionary<PdfReader, FieldMap> QpX4lrGpvU = new Dictionary<PdfReader, FieldMap>();
        protected List<FieldSet> fieldSets = new List<FieldSet>();
        protected virtual void jmbwqtYsm34(PdfReader reader) { throw new System.NotSupportedException(); }
        internal abstract void InitializeFields();
        protected virtual void NaS4c6BEBB(IDictionary<string, FieldSet.FieldDescriptor> fields) { throw new System.NotSupportedException(); }
    }
}

using System.Collections.Generic;
using PdfReading;

namespace En5KtwhsVWasab0UYAI
{
    internal abstract class SerializerBase
    {
        protected SerializerBase(System.IO.Stream stream) { }
        protected Dictionary<PdfReader, OE9ZZoAJC9vnXcoYpK8.FieldMap> mGE4mkfI8b = new Dictionary<PdfReader, OE9ZZoAJC9vnXcoYpK8.FieldMap>();
        protected Dictionary<PdfReader, OE9ZZoAJC9vnXcoYpK8.FieldMap> QpX4lrGpvU = new Dictionary<PdfReader, OE9ZZoAJC9vnXcoYpK8.FieldMap>();
        protected List<Y3ocQJerqXGVN3GqM7w.Hd8FjMeWm2FGDwqpRkt> gHg4FGQZLy = new List<Y3ocQJerqXGVN3GqM7w.Hd8FjMeWm2FGDwqpRkt>();
        protected virtual void jmbwqtYsm34(PdfReader reader) { throw new System.NotSupportedException(); }
        internal abstract void InitializeFields();
        protected virtual void NaS4c6BEBB(IDictionary<string, Y3ocQJerqXGVN3GqM7w.Hd8FjMeWm2FGDwqpRkt.FieldDescriptor> fields) { throw new System.NotSupportedException(); }
    }
}

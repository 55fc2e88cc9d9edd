namespace En5KtwhsVWasab0UYAI
{
    internal abstract class SerializerBase
    {
        protected SerializerBase(System.IO.Stream stream) { }
        protected System.Collections.Generic.Dictionary<omn9Mudg63wA28ft10a.PdfReader, OE9ZZoAJC9vnXcoYpK8.FieldMap> mGE4mkfI8b;
        protected System.Collections.Generic.Dictionary<omn9Mudg63wA28ft10a.PdfReader, OE9ZZoAJC9vnXcoYpK8.FieldMap> QpX4lrGpvU;
        protected System.Collections.Generic.List<Y3ocQJerqXGVN3GqM7w.Hd8FjMeWm2FGDwqpRkt> gHg4FGQZLy;
        protected virtual void jmbwqtYsm34(omn9Mudg63wA28ft10a.PdfReader reader) { throw new System.NotSupportedException(); }
        internal virtual void InitializeFields() { throw new System.NotSupportedException(); }
        protected virtual void NaS4c6BEBB(System.Collections.Generic.IDictionary<string, Y3ocQJerqXGVN3GqM7w.Hd8FjMeWm2FGDwqpRkt.FieldDescriptor> fields) { throw new System.NotSupportedException(); }
    }
}

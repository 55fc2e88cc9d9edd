namespace TaggedValues
{
    /// <summary>String values under string keys, enumerated in the order they were first set.</summary>
    internal class ValueCollectionBase
    {
        private readonly System.Collections.Specialized.OrderedDictionary values = new System.Collections.Specialized.OrderedDictionary();

        public virtual System.Collections.ICollection Keys
        {
            get { return values.Keys; }
        }

        public virtual string this[string key]
        {
            get { return (string)values[key]; }
            set { values[key] = value; }
        }
    }
}

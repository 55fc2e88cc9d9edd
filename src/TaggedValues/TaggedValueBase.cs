namespace TaggedValues
{


    /// <summary>
    /// Abstract base: every value assigned through the string indexer is passed through TextCodec
    /// before storage, while SetValue overloads bypass that step.
    /// </summary>
    [System.Obsolete]
    abstract class TaggedValueBase : ValueCollectionBase
    {

        protected string label;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public TaggedValueBase(string label)
        {

            // Runs before the label is stored, so setup happens even if construction fails later.
            Bootstrap.Bootstrapper.Initialize();

            this.label = label;

        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public override string ToString()
        {

            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            // Output order follows the Keys enumeration of the base collection; an empty
            // collection yields an empty string.
            foreach (object key in Keys)
            {

                Process(builder, key);

            }

            return builder.ToString();

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] protected virtual void Process(System.Text.StringBuilder builder, object key)
        {

            builder.Append('<');
            builder.Append(key);
            builder.Append('>');
            // The key is converted to string for lookup, so a key whose ToString differs from its
            // stored form reads a different entry.
            builder.Append(this[key.ToString()]);
            builder.Append(Resources.StringTable.GetString(908));
            builder.Append(key);
            builder.Append('>');

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual string GetLabel()
        {

            return label;

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual void Assign(string key, string value)
        {

            this[key] = value;

        }
        public override string this[string key]
        {

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set
            {

                // Encoding happens here, so Assign and every derived setter store the converted
                // text rather than the raw value.
                base[key] = TextCodec.Encode(value, false);

            }

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual void SetValue(string key, ValueKind value)
        {

            // Writes through base to skip the encoding indexer; the enum name is stored as is.
            base[key] = value.ToString();

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual void SetValue(string key, ValueFormat value)
        {

            base[key] = value.ToString();

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static string DecodeValue(string text)
        {

            // Uses the same call and flag as the indexer setter, so it returns what that setter
            // would store for this text.
            return TextCodec.Encode(text, false);


        }

    }

}

namespace Presets
{

    /// <summary>
    /// Each setter routes through the encoding indexer, so all three preset fields are stored
    /// converted.
    /// </summary>
    [System.Obsolete]
    class PresetCollection : TaggedValues.TaggedValueBase
    {
        public PresetCollection(string label) : base(label) { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual void SetPrimaryValue(string value)
        {

            this[Resources.StringTable.GetString(56058)] = value;

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual void SetSecondaryValue(string value)
        {

            this[Resources.StringTable.GetString(56086)] = value;

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual void SetTertiaryValue(string value)
        {

            this[Resources.StringTable.GetString(56114)] = value;

        }

    }

}

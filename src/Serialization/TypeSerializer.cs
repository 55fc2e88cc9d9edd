/*
 * Registers PdfReader instances with the serializer and later hands each registered reader's
 * fields to NaS4c6BEBB. RegisterType validates a reader, stores a fresh FieldMap for it in both
 * mGE4mkfI8b and QpX4lrGpvU, and appends its field set to fieldSets. InitializeFields then walks
 * fieldSets in the order they were added.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
namespace Serialization
{
    internal class TypeSerializer : SerializerBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TypeSerializer(Stream stream) : base(stream)
        {
            Bootstrap.Bootstrapper.Initialize();
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void RegisterType(PdfReading.PdfReader reader)
        {
            if (!reader.oMJI9NtCkcd())
            {
                throw new Exceptions.InvalidDescriptorException(Formatting.MessageFormatter.Format(Resources.StringTable.GetString(29568), new object[0]));
            }
            // A reader already used as a key is replaced by a new PdfReader built from it before
            // the map entries are written; only first-time readers face the HFhwY8IOs7B check.
            if (mGE4mkfI8b.ContainsKey(reader))
            {
                reader = new PdfReading.PdfReader(reader);
            }
            else
            {
                if (reader.HFhwY8IOs7B())
                {
                    throw new Exceptions.InvalidSegmentException(Formatting.MessageFormatter.Format(Resources.StringTable.GetString(29518), new object[0]));
                }
                reader.PqDwYUD5CMJ();
                reader.KDfwYQQ77lh(true);
            }
            reader.a6gwYRS1woO();
            mGE4mkfI8b[reader] = new FieldMap();
            QpX4lrGpvU[reader] = new FieldMap();
            fieldSets.Add(reader.GetFieldSet());
            jmbwqtYsm34(reader);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		internal override void InitializeFields()
        {
            // Only sets that RegisterType added before this call are processed.
            for (int i = 0; i < fieldSets.Count; i++)
            {
                IDictionary<string, FieldSet.FieldDescriptor> fields = fieldSets[i].Fields;
                NaS4c6BEBB(fields);
            }
        }
    }
}

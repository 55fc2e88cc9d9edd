/*
 * Declares a container of named, typed attribute values that callers can read, set, remove, test
 * and enumerate. Each value is keyed by a name plus a child, list, prefix, qualifier or locale
 * argument. Lookups return IAttributeValue objects, and typed getters and setters cover bool, int,
 * long, double, enum, date and byte data. Most setters come in pairs: one form takes a trailing
 * OutputOptions argument and the other leaves it out. The container also exposes a caption,
 * keywords, Clear, Accept with SerializeOptions, and a ToText rendering.
 */
using System;
using System.Collections.Generic;
using Values;

namespace Attributes
{
    /// <summary>
    /// Because it extends ICloneable, every implementation must also supply a Clone method that
    /// returns object.
    /// </summary>
    internal interface IAttributeContainer : ICloneable
    {
        string GetCaption();

        void SetCaption(string value);

        string GetKeywords();

        IAttributeValue FindValue(string name, string locale);

        /// <summary>
        /// List and index select one entry among repeated values of the same name; CountValues
        /// reports how many there are for that name and list.
        /// </summary>
        IAttributeValue FindValueAt(string name, string List, int index);

        int CountValues(string name, string List);

        IAttributeValue FindValueIn(string name, string Child, string prefix, string locale);

        IAttributeValue FindValueWithin(string name, string Child, string prefix, string locale);

        void SetAttribute(string name, string Locale, object value, OutputOptions into);

        /// <summary>
        /// This overload leaves out the OutputOptions argument, so the implementation decides which
        /// options apply.
        /// </summary>
        void SetAttribute(string name, string Locale, object value);

        void SetIntAttribute(string name, string List, int index, string value, OutputOptions into);

        void SetIntAttribute(string name, string List, int index, string value);

        void SetIndexedAttribute(string name, string Child, int Childindex, string prefix, OutputOptions into);

        void SetIndexedAttribute(string name, string Child, int Childindex, string prefix);

        /// <summary>
        /// Unlike the other pairs, the longer form puts two OutputOptions arguments among the
        /// namespace and field-name strings instead of adding one at the end.
        /// </summary>
        void SetAttributeRef(string name, string StructFieldNS, OutputOptions property, string StructFieldName, OutputOptions value);

        void SetAttributeRef(string name, string StructFieldNS, string StructFieldName);

        void SetAttributeFull(string name, string List, string Child, string prefix, string value, OutputOptions into);

        void SetAttributeFull(string name, string List, string Child, string prefix, string value);

        void SetAttributeWithKey(string name, string List, string Child, string prefix, string value, OutputOptions into);

        void SetAttributeWithKey(string name, string List, string Child, string prefix, string value);

        void RemoveAttribute(string name, string Child);

        void RemoveIndexedAttribute(string name, string Child, int Childindex);

        void AppendAttribute(string name, string Child, string prefix, string value);

        void AppendAttributeRange(string name, string Child, string prefix, string value);

        bool HasAttribute(string name, string Child);

        bool HasIndexedAttribute(string name, string Child, int Childindex);

        bool HasKeyedAttribute(string name, string Child, string Qualifier, string value);

        bool HasValueAttribute(string name, string Child, string Qualifier, string value);

        IAttributeValue FindNode(string basePath, string name, string Qualifier, string value);

        void ReplaceAttribute(string name, string Child, string Qualifier, string value, string language, OutputOptions into);

        void ReplaceAttribute(string name, string Child, string Qualifier, string value, string language);

        /// <summary>
        /// The bool, int, long and double getters return nullable types, which leaves room for a
        /// no-value result; GetDate returns a plain DateTime and has no null result.
        /// </summary>
        bool? GetBool(string name, string Child);

        int? GetInt(string name, string Child);

        long? GetLong(string name, string Child);

        double? GetDouble(string name, string Child);

        ParsedDocument GetEnum(string name, string Child);

        DateTime GetDate(string name, string Child);

        /// <summary>
        /// Byte data is passed as sbyte[] both ways, so callers holding byte[] must convert it,
        /// because C# has no implicit conversion between the two.
        /// </summary>
        sbyte[] GetBytes(string name, string Child);

        string GetText(string name, string Child);

        void SetBool(string name, string Child, bool value, OutputOptions by);

        void SetBool(string name, string Child, bool value);

        void SetInt(string name, string Child, int value, OutputOptions by);

        void SetInt(string name, string Child, int value);

        void SetLong(string name, string Child, long value, OutputOptions by);

        void SetLong(string name, string Child, long value);

        void SetDouble(string name, string Child, double value, OutputOptions by);

        void SetDouble(string name, string Child, double value);

        void SetEnum(string name, string Child, ParsedDocument value, OutputOptions by);

        void SetEnum(string name, string Child, ParsedDocument value);

        void SetDate(string name, string Child, DateTime value, OutputOptions by);

        void SetDate(string name, string Child, DateTime value);

        void SetBytes(string name, string Child, sbyte[] value, OutputOptions by);

        void SetBytes(string name, string Child, sbyte[] value);

        /// <summary>
        /// GetChildren has three overloads: no arguments, options only, or a name and child filter
        /// together with options.
        /// </summary>
        AttributeIterator GetChildren();

        AttributeIterator GetChildren(IterationOptions options);

        AttributeIterator GetChildren(string name, string Child, IterationOptions options);

        void Clear();

        void Accept(SerializeOptions options);

        string ToText();
    }
}

using System;
using Values;
using Attributes;
using Xmp;

/// <summary>An XMP metadata document: the tree under Root, the container that Writer serializes.</summary>
internal class Document : Attributes.IAttributeContainer
{
    /// <summary>
    /// Public and reassignable. Clear swaps in a new node, so a reference to the old Root taken
    /// earlier still sees the old tree.
    /// </summary>
    public XmpNode Root = new XmpNode();
    /// <summary>
    /// Kept outside Root, so Clear and Sort leave the caption as it is.
    /// </summary>
    private string caption;

    /// <summary>Removes every attribute at once.</summary>
    public virtual void Clear() { Root = new XmpNode(); }
    /// <summary>Orders the tree by name, in place.</summary>
    public virtual void Sort() { Root.Sort(); }
    public virtual bool HasAttribute(string schemaNs, string propName) { throw new NotSupportedException(); }
    public virtual object Clone() { throw new NotSupportedException(); }
    public virtual string GetCaption() { return caption; }
    /// <summary>
    /// Stores any value, null included, and GetCaption returns it unchanged.
    /// </summary>
    public virtual void SetCaption(string value) { caption = value; }
    public virtual string GetKeywords() { throw new NotSupportedException(); }
    public virtual IAttributeValue FindValue(string name, string locale) { throw new NotSupportedException(); }
    public virtual IAttributeValue FindValueAt(string name, string List, int index) { throw new NotSupportedException(); }
    public virtual int CountValues(string name, string List) { throw new NotSupportedException(); }
    public virtual IAttributeValue FindValueIn(string name, string Child, string prefix, string locale) { throw new NotSupportedException(); }
    public virtual IAttributeValue FindValueWithin(string name, string Child, string prefix, string locale) { throw new NotSupportedException(); }
    public virtual void SetAttribute(string name, string Locale, object value, OutputOptions into) { throw new NotSupportedException(); }
    public virtual void SetAttribute(string name, string Locale, object value) { throw new NotSupportedException(); }
    public virtual void SetIntAttribute(string name, string List, int index, string value, OutputOptions into) { throw new NotSupportedException(); }
    public virtual void SetIntAttribute(string name, string List, int index, string value) { throw new NotSupportedException(); }
    public virtual void SetIndexedAttribute(string name, string Child, int Childindex, string prefix, OutputOptions into) { throw new NotSupportedException(); }
    public virtual void SetIndexedAttribute(string name, string Child, int Childindex, string prefix) { throw new NotSupportedException(); }
    public virtual void SetAttributeRef(string name, string StructFieldNS, OutputOptions property, string StructFieldName, OutputOptions value) { throw new NotSupportedException(); }
    public virtual void SetAttributeRef(string name, string StructFieldNS, string StructFieldName) { throw new NotSupportedException(); }
    public virtual void SetAttributeFull(string name, string List, string Child, string prefix, string value, OutputOptions into) { throw new NotSupportedException(); }
    public virtual void SetAttributeFull(string name, string List, string Child, string prefix, string value) { throw new NotSupportedException(); }
    public virtual void SetAttributeWithKey(string name, string List, string Child, string prefix, string value, OutputOptions into) { throw new NotSupportedException(); }
    public virtual void SetAttributeWithKey(string name, string List, string Child, string prefix, string value) { throw new NotSupportedException(); }
    public virtual void RemoveAttribute(string name, string Child) { throw new NotSupportedException(); }
    public virtual void RemoveIndexedAttribute(string name, string Child, int Childindex) { throw new NotSupportedException(); }
    public virtual void AppendAttribute(string name, string Child, string prefix, string value) { throw new NotSupportedException(); }
    public virtual void AppendAttributeRange(string name, string Child, string prefix, string value) { throw new NotSupportedException(); }
    public virtual bool HasIndexedAttribute(string name, string Child, int Childindex) { throw new NotSupportedException(); }
    public virtual bool HasKeyedAttribute(string name, string Child, string Qualifier, string value) { throw new NotSupportedException(); }
    public virtual bool HasValueAttribute(string name, string Child, string Qualifier, string value) { throw new NotSupportedException(); }
    public virtual IAttributeValue FindNode(string basePath, string name, string Qualifier, string value) { throw new NotSupportedException(); }
    public virtual void ReplaceAttribute(string name, string Child, string Qualifier, string value, string language, OutputOptions into) { throw new NotSupportedException(); }
    public virtual void ReplaceAttribute(string name, string Child, string Qualifier, string value, string language) { throw new NotSupportedException(); }
    public virtual bool? GetBool(string name, string Child) { throw new NotSupportedException(); }
    public virtual int? GetInt(string name, string Child) { throw new NotSupportedException(); }
    public virtual long? GetLong(string name, string Child) { throw new NotSupportedException(); }
    public virtual double? GetDouble(string name, string Child) { throw new NotSupportedException(); }
    public virtual ParsedDocument GetEnum(string name, string Child) { throw new NotSupportedException(); }
    public virtual DateTime GetDate(string name, string Child) { throw new NotSupportedException(); }
    public virtual sbyte[] GetBytes(string name, string Child) { throw new NotSupportedException(); }
    public virtual string GetText(string name, string Child) { throw new NotSupportedException(); }
    public virtual void SetBool(string name, string Child, bool value, OutputOptions by) { throw new NotSupportedException(); }
    public virtual void SetBool(string name, string Child, bool value) { throw new NotSupportedException(); }
    public virtual void SetInt(string name, string Child, int value, OutputOptions by) { throw new NotSupportedException(); }
    public virtual void SetInt(string name, string Child, int value) { throw new NotSupportedException(); }
    public virtual void SetLong(string name, string Child, long value, OutputOptions by) { throw new NotSupportedException(); }
    public virtual void SetLong(string name, string Child, long value) { throw new NotSupportedException(); }
    public virtual void SetDouble(string name, string Child, double value, OutputOptions by) { throw new NotSupportedException(); }
    public virtual void SetDouble(string name, string Child, double value) { throw new NotSupportedException(); }
    public virtual void SetEnum(string name, string Child, ParsedDocument value, OutputOptions by) { throw new NotSupportedException(); }
    public virtual void SetEnum(string name, string Child, ParsedDocument value) { throw new NotSupportedException(); }
    public virtual void SetDate(string name, string Child, DateTime value, OutputOptions by) { throw new NotSupportedException(); }
    public virtual void SetDate(string name, string Child, DateTime value) { throw new NotSupportedException(); }
    public virtual void SetBytes(string name, string Child, sbyte[] value, OutputOptions by) { throw new NotSupportedException(); }
    public virtual void SetBytes(string name, string Child, sbyte[] value) { throw new NotSupportedException(); }
    public virtual AttributeIterator GetChildren() { throw new NotSupportedException(); }
    public virtual AttributeIterator GetChildren(IterationOptions options) { throw new NotSupportedException(); }
    public virtual AttributeIterator GetChildren(string name, string Child, IterationOptions options) { throw new NotSupportedException(); }
    public virtual void Accept(SerializeOptions options) { throw new NotSupportedException(); }
    public virtual string ToText() { throw new NotSupportedException(); }
}

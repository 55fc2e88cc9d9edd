/*
 * Serializes a metadata Document tree to a stream as encoded text. Serialize sets up a
 * byte-counting stream and an encoding writer, and CheckOptionsConsistence checks the options and
 * sizes the padding. SerializeAsRdf then writes everything except the packet trailer, in canonical
 * or compact form, and AddPadding writes whitespace before that trailer goes out. The property
 * writers recurse through children and qualifiers, and DeclareUsedNamespaces walks the same tree
 * so each prefix is declared once per description. All of this runs on instance fields set during
 * each Serialize call, so the order of calls inside Serialize matters.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using Xmp;

/// <summary>
/// Holds per-call state in instance fields, so one instance should not serialize two documents at
/// the same time.
/// </summary>
internal class Writer
{
  /// <summary>
  /// Written first, at the base indent, unless the options omit the packet wrapper.
  /// </summary>
  private static readonly string packetHeader;

  /// <summary>
  /// First part of the tail string that SerializeAsRdf builds; the read-only/writable flag
  /// character follows it.
  /// </summary>
  private static readonly string packetTrailer;

  /// <summary>
  /// Ends the tail string, after the 'r' or 'w' flag character.
  /// </summary>
  private static readonly string packetTrailerEnd;

  /// <summary>
  /// Opens the outer meta element; the version message and a closing string may follow it on the
  /// same line.
  /// </summary>
  private static readonly string xmpMetaStart;

  /// <summary>
  /// Opens the element that holds every description, written one level deeper than the meta
  /// element.
  /// </summary>
  private static readonly string rdfStart;

  /// <summary>
  /// The five qualifier names that property writers emit as attributes on the property's own tag.
  /// Any other qualifier name counts as a general qualifier and forces the nested value form.
  /// </summary>
  internal static readonly IStringSet RdfAttrQualifiers;

  /// <summary>
  /// Set by every Serialize call and read by nearly every helper below.
  /// </summary>
  private WriteOptions options;

  /// <summary>Output stream</summary>
  private CountingStream outputStream;

  /// <summary>Padding to be written</summary>
  private int padding;

  /// <summary>Bytes per character</summary>
  private int unicodeSize;

  /// <summary>Output writer where all characters shall be written</summary>
  private System.IO.StreamWriter writer;

  /// <summary>Document</summary>
  private Document document;

  /// <summary>
  /// The container must actually be a Document, because the cast throws otherwise. Steps run in a
  /// fixed order: CheckOptionsConsistence needs options, padding and document set first.
  /// SerializeAsRdf returns the trailer unwritten so that padding can go before it. The writer is
  /// flushed before AddPadding so the byte count includes all buffered text. An IOException from
  /// any step becomes a CodedException with code 0.
  /// </summary>
  public virtual void Serialize(Attributes.IAttributeContainer container, Stream stream, WriteOptions writeOptions)
  {
    try
    {
      // Wraps the caller's stream so AddPadding can read how many bytes have already gone out.
      outputStream = new CountingStream(stream);
      document = (Document)container;
      options = writeOptions;
      // Starting padding from the options. CheckOptionsConsistence may replace it with zero, a
      // default, or a larger value.
      padding = writeOptions.GetPadding();

      writer = new StreamWriter(outputStream, new TextDecoder(EncodingResolver.Resolve(writeOptions.Encoding)));
      CheckOptionsConsistence();

      string tail = SerializeAsRdf();
      // Without this flush, GetBytesWritten would miss text still buffered in the writer and
      // exact-length padding would come out too large.
      writer.Flush();
      AddPadding(tail.Length);
      Write(tail);
      writer.Flush();
      // Closes the counting wrapper after the final flush.
      outputStream.Close();
    }
    catch (IOException)
    {
      throw new ErrorHandling.CodedException(Resources.StringTable.GetString(41512), 0);
    }
  }

  /// <summary>
  /// Writes the padding as spaces in lines of at most 100 spaces, each followed by a newline. In
  /// exact-length mode, padding is first reduced to the bytes left over after the body and the
  /// trailer. Example with unicodeSize 1 and a one-character newline: padding 4096, 3000 bytes
  /// written and a 20-char tail gives 1076 chars. After the first newline is reserved, 1075 remain;
  /// ten 100-space lines use 1010, then 65 spaces and a newline follow, for exactly 1076.
  /// </summary>
  private void AddPadding(int tailLength)
  {
    int minSize ;
    if (options.IsExactPacketLength())
    {
      // The tail is counted at unicodeSize bytes per character, because it has not been written
      // yet.
      minSize = outputStream.GetBytesWritten() + tailLength * unicodeSize;
      // Error code 107 means the body plus the trailer already exceed the requested packet length,
      // so no padding can fit.
      if (minSize > padding)
      {
        throw new ErrorHandling.CodedException(Resources.StringTable.GetString(41582), 107);
      }
      padding -= minSize;
    }
    // Converts bytes to characters. Exact mode has already checked in CheckOptionsConsistence that
    // the requested length is even for two-byte encodings.
    padding /= unicodeSize;
    int newlineLength = options.GetNewline().Length;
    // Reserves room for the final newline. If padding is smaller than one newline, only spaces are
    // written; for zero padding that means nothing at all.
    if (padding >= newlineLength)
    {
      padding -= newlineLength;
      while (padding >= 100 + newlineLength)
      {
        WriteChars(100, ' ');
        WriteNewline();
        padding -= 100 + newlineLength;
      }
      WriteChars(padding, ' ');
      WriteNewline();
    }
    else
    {
      WriteChars(padding, ' ');
    }
  }

  /// <summary>
  /// Sets unicodeSize and the padding target from the options, and rejects conflicting option
  /// combinations with code 103. It must run before any output, because AddPadding divides by
  /// unicodeSize. The constructor sets unicodeSize to 1; only this method raises it to 2.
  /// </summary>
  protected internal virtual void CheckOptionsConsistence()
  {
    if (options.IsEncodeUtf16BE() || options.IsEncodeUtf16LE())
    {
      unicodeSize = 2;
    }
    if (options.IsExactPacketLength())
    {
      // Exact packet length needs the wrapper, because the padding goes inside it, and cannot be
      // combined with the thumbnail allowance.
      if (options.IsOmitPacketWrapper() || options.IsIncludeThumbnailPad())
      {
        throw new ErrorHandling.CodedException(Resources.StringTable.GetString(41658), 103);
      }
      // Precedence makes this padding & (unicodeSize - 1). For two-byte encodings an odd byte
      // count is rejected; for one-byte encodings the mask is 0, so the check always passes.
      if ((options.GetPadding() & unicodeSize - 1) != 0)
      {
        throw new ErrorHandling.CodedException(Resources.StringTable.GetString(41752), 103);
      }
    }
    else
    {
      // Read-only packets get no padding at all, and they reject the same two options as exact
      // mode.
      if (options.IsReadOnlyPacket())
      {
        if (options.IsOmitPacketWrapper() || options.IsIncludeThumbnailPad())
        {
          throw new ErrorHandling.CodedException(Resources.StringTable.GetString(41860), 103);
        }
        // With zero padding, AddPadding writes nothing, provided the newline is at least one
        // character long.
        padding = 0;
        return;
      }
      // Without a wrapper there is nowhere to put padding, so it is dropped.
      if (options.IsOmitPacketWrapper())
      {
        if (options.IsIncludeThumbnailPad())
        {
          throw new ErrorHandling.CodedException(Resources.StringTable.GetString(41946), 103);
        }
        padding = 0;
        return;
      }
      // A zero padding request means the default: 2048 characters, scaled to bytes by unicodeSize.
      if (padding == 0)
      {
        padding = 2048 * unicodeSize;
      }
      // The extra thumbnail allowance of 10000 characters is added only when the document lacks
      // the attribute tested here.
      if (options.IsIncludeThumbnailPad() && !document.HasAttribute(Resources.StringTable.GetString(42040), Resources.StringTable.GetString(42100)))
      {
        padding += 10000 * unicodeSize;
      }
    }
  }
  
  /// <summary>
  /// Writes the wrapper header, the meta start, the description block and the closing elements at
  /// nested levels. It returns the trailer as a string instead of writing it, so Serialize can
  /// measure its length for padding. The returned tail is empty when the wrapper is omitted.
  /// </summary>
  private string SerializeAsRdf()
  {
    int level = 0;

    if (!options.IsOmitPacketWrapper())
    {
      WriteIndent(level);
      Write(packetHeader);
      WriteNewline();
    }

    if (!options.IsOmitXmpMetaElement())
    {
      WriteIndent(level);
      Write(xmpMetaStart);
      // The version message stays inside the meta start tag, before the closing string written
      // next.
      if (!options.IsOmitVersionAttribute())
      {
        Write(MetaFactory.GetVersionInfo().Message);
      }
      Write(Resources.StringTable.GetString(42124));
      WriteNewline();
      // Everything inside the meta element is indented one level further. If the meta element is
      // omitted, the description block starts at level 0.
      ++level;
    }

    WriteIndent(level);
    Write(rdfStart);
    WriteNewline();

    if (options.IsUseCanonicalFormat())
    {
      SerializeCanonicalRdfSchemas(level);
    }
    else
    {
      SerializeCompactRdfSchemas(level);
    }

    WriteIndent(level);
    Write(Resources.StringTable.GetString(42132));
    WriteNewline();

    // Undoes the earlier ++level, so the meta end tag lines up with its start tag.
    if (!options.IsOmitXmpMetaElement())
    {
      --level;
      WriteIndent(level);
      Write(Resources.StringTable.GetString(42156));
      WriteNewline();
    }

    string tail = "";

    if (!options.IsOmitPacketWrapper())
    {
      // Reuses level as a counter: the tail gets base-indent copies of the indent string. These
      // are built into the string here rather than written with WriteIndent, so their length is
      // part of tail.Length.
      level = options.GetBaseIndent();
      for (; level > 0; --level)
      {
        tail += options.GetIndent();
      }
      tail += packetTrailer;
      // 'r' marks a read-only packet and 'w' a writable one.
      tail += options.IsReadOnlyPacket() ? 'r' : 'w';
      tail += packetTrailerEnd;
    }

    return tail;
  }

  /// <summary>
  /// With at least one schema, writes one description that declares every namespace in the tree,
  /// then every property of every schema as an element at level + 2. With no schemas, it writes
  /// only the description's opening string, the quoted tree name and the closing string also used
  /// wherever a tag ends without a separate end tag.
  /// </summary>
  private void SerializeCanonicalRdfSchemas(int level)
  {
    if (document.Root.GetChildrenLength() > 0)
    {
      StartOuterRdfDescription(document.Root, level);
      IEnumerator schemas = document.Root.IterateChildren();
      while (schemas.MoveNext())
      {
        XmpNode schema = (XmpNode)schemas.Current;
        SerializeCanonicalRdfSchema(schema, level);
      }
      EndOuterRdfDescription(level);
    }
    else
    {
      WriteIndent(level + 1);
      Write(Resources.StringTable.GetString(42184));
      WriteTreeName();
      Write(Resources.StringTable.GetString(42242));
      WriteNewline();
    }
  }

  /// <summary>
  /// Writes the root's name as a quoted, attribute-escaped value; a null name yields an empty pair
  /// of quotes.
  /// </summary>
  private void WriteTreeName()
  {
    Write('"');
    string name = document.Root.Name;
    if (name != null)
    {
      AppendNodeValue(name, true);
    }
    Write('"');
  }

  /// <summary>
  /// Makes three passes over the schemas on one open description tag: namespace declarations at
  /// level + 3, attribute-form properties at level + 2, then, only if needed, element-form
  /// properties. Example: if every property of every schema fits as an attribute, the tag is closed
  /// at once and no end tag follows. With no schemas, allAreAttrs stays true and the result is the
  /// same.
  /// </summary>
  private void SerializeCompactRdfSchemas(int level)
  {
    WriteIndent(level + 1);
    Write(Resources.StringTable.GetString(42184));
    WriteTreeName();
    // These two prefixes are treated as already declared, so DeclareNamespace never writes them
    // again.
    IStringSet usedPrefixes = new StringSet();
    usedPrefixes.Add(Resources.StringTable.GetString(42250));
    usedPrefixes.Add(Resources.StringTable.GetString(42260));
    IEnumerator schemas = document.Root.IterateChildren();
    XmpNode schema;
    while (schemas.MoveNext())
    {
      schema = (XmpNode)schemas.Current;
      DeclareUsedNamespaces(schema, usedPrefixes, level + 3);
    }
    bool allAreAttrs = true;
    IEnumerator attrSchemas = document.Root.IterateChildren();
    XmpNode attrSchema;
    while (attrSchemas.MoveNext())
    {
      attrSchema = (XmpNode)attrSchemas.Current;
      // The &= operator does not short-circuit, so SerializeCompactRdfAttrProps runs, and writes,
      // for every schema even after one has returned false.
      allAreAttrs &= SerializeCompactRdfAttrProps(attrSchema, level + 2);
    }
    if (!allAreAttrs)
    {
      Write('>');
      WriteNewline();
    }
    else
    {
      Write(Resources.StringTable.GetString(42242));
      WriteNewline();
      return;
    }
    IEnumerator elemSchemas = document.Root.IterateChildren();
    while (elemSchemas.MoveNext())
    {
      XmpNode elemSchema = (XmpNode)elemSchemas.Current;
      SerializeCompactRdfElementProps(elemSchema, level + 2);
    }
    WriteIndent(level + 1);
    Write(Resources.StringTable.GetString(42270));
    WriteNewline();
  }

  /// <summary>
  /// Writes each child that CanBeRdfAttrProp accepts as name="value" on its own indented line. It
  /// must run while the enclosing start tag is still open. It returns false as soon as any child,
  /// including a null one, must go out as an element.
  /// </summary>
  private bool SerializeCompactRdfAttrProps(XmpNode parentNode, int indent)
  {
    bool allAreAttrs = true;
    IEnumerator children = parentNode.IterateChildren();
    while (children.MoveNext())
    {
      XmpNode prop = (XmpNode)children.Current;
      if (prop != null && CanBeRdfAttrProp(prop))
      {
        WriteNewline();
        WriteIndent(indent);
        Write(prop.Name);
        Write(Resources.StringTable.GetString(830));
        AppendNodeValue(prop.Value, true);
        Write('"');
      }
      else
      {
        allAreAttrs = false;
      }
    }
    return allAreAttrs;
  }

  /// <summary>
  /// Writes each child that CanBeRdfAttrProp rejects as an element; null children and
  /// attribute-form children are skipped, because the attribute pass already wrote the latter. Each
  /// child takes one of four routes: the general-qualifier form, a simple value, an array, or a
  /// struct. Each route sets whether the shared end-tag code at the bottom runs and whether that
  /// end tag is indented.
  /// </summary>
  private void SerializeCompactRdfElementProps(XmpNode parentNode, int indent)
  {
    IEnumerator children = parentNode.IterateChildren();
    while (children.MoveNext())
    {
      XmpNode node = (XmpNode)children.Current;
      if (node != null && !CanBeRdfAttrProp(node))
      {
        bool emitEndTag = true;
        bool indentEndTag = true;
        string elemName = node.Name;
        // A node with this one name is written under a different element name. The same
        // substitution is used for the end tag, because elemName is reused there.
        if (Resources.StringTable.GetString(42310).Equals(elemName))
        {
          elemName = Resources.StringTable.GetString(42318);
        }
        WriteIndent(indent);
        Write('<');
        Write(elemName);
        bool hasGeneralQualifiers = false;
        bool hasRdfResourceQual = false;
        IEnumerator qualifiers = node.IterateQualifier();
        while (qualifiers.MoveNext())
        {
          XmpNode qualifier = (XmpNode)qualifiers.Current;
          if (qualifier != null)
          {
            if (!RdfAttrQualifiers.Contains(qualifier.Name))
            {
              hasGeneralQualifiers = true;
            }
            else
            {
              // Set on every attribute qualifier, so it holds the result for the last attribute
              // qualifier in iteration order.
              hasRdfResourceQual = Resources.StringTable.GetString(42334).Equals(qualifier.Name);
              // Attribute qualifiers go onto the open start tag now, before any '>' or value is
              // written.
              Write(' ');
              Write(qualifier.Name);
              Write(Resources.StringTable.GetString(830));
              AppendNodeValue(qualifier.Value, true);
              Write('"');
            }
          }
        }
        if (hasGeneralQualifiers)
        {
          SerializeCompactRdfGeneralQualifier(indent, node);
        }
        else
        {
          if (!node.GetOptions().IsCompositeProperty())
          {
            object[] result = SerializeCompactRdfSimpleProp(node);
            // SerializeCompactRdfSimpleProp always fills both slots, so these .Value reads never
            // see null.
            var emitEnd = (bool?)result[0];
            emitEndTag = emitEnd.Value ;
            indentEndTag = ((bool?)result[1]).Value ;
          }
          else
          {
            if (node.GetOptions().IsArray())
            {
              SerializeCompactRdfArrayProp(node, indent);
            }
            else
            {
              emitEndTag = SerializeCompactRdfStructProp(node, indent, hasRdfResourceQual);
            }
          }
        }
        if (emitEndTag)
        {
          if (indentEndTag)
          {
            WriteIndent(indent);
          }
          Write(Resources.StringTable.GetString(908));
          Write(elemName);
          Write('>');
          WriteNewline();
        }
      }
    }
  }

  /// <summary>
  /// Finishes the open start tag of a simple value. It returns a two-element array of boxed bools:
  /// [0] says whether the caller must write an end tag, and [1] whether that end tag is indented. A
  /// URI value goes into a closing attribute, and a null or empty value closes the tag; neither
  /// needs an end tag. Text is written right after '&gt;', so the end tag follows on the same line
  /// without indentation.
  /// </summary>
  private object[] SerializeCompactRdfSimpleProp(XmpNode node)
  {
    bool ?emitEndTag = true;
    bool ?indentEndTag = true;
    if (node.GetOptions().IsUri())
    {
      Write(Resources.StringTable.GetString(42362));
      AppendNodeValue(node.Value, true);
      Write(Resources.StringTable.GetString(42396));
      WriteNewline();
      emitEndTag = false;
    }
    else if (string.IsNullOrEmpty(node.Value))
    {
      Write(Resources.StringTable.GetString(42242));
      WriteNewline();
      emitEndTag = false;
    }
    else
    {
      Write('>');
      AppendNodeValue(node.Value, false);
      indentEndTag = false;
    }

    object[] result = new object[2];
    result[0] = emitEndTag;
    result[1] = indentEndTag;
    return result;
  }

  /// <summary>
  /// Closes the property's start tag, opens the array container at indent + 1 and writes the items
  /// at indent + 2. Alt-text arrays are normalized in place before their items are written, so the
  /// node's child order may change. The property end tag is left to the caller.
  /// </summary>
  private void SerializeCompactRdfArrayProp(XmpNode node, int indent)
  {
    Write('>');
    WriteNewline();
    EmitRdfArrayTag(node, true, indent + 1);
    if (node.GetOptions().IsArrayAltText())
    {
      NodeUtils.NormalizeLangArray(node);
    }
    // Only children that CanBeRdfAttrProp rejects are written here. That method's name test keeps
    // nodes with the renamed element name out of attribute form.
    SerializeCompactRdfElementProps(node, indent + 2);
    EmitRdfArrayTag(node, false, indent + 1);
  }

  /// <summary>
  /// Sorts the fields into attribute-form and element-form, stopping once both kinds are seen, and
  /// chooses the layout from that. Possible outputs are the empty form, attributes only with the
  /// tag closed, element fields under a nested opening, or a nested block with attributes followed
  /// by elements. It returns whether the caller must write the property end tag.
  /// </summary>
  private bool SerializeCompactRdfStructProp(XmpNode node, int indent, bool hasRdfResourceQual)
  {
    bool hasAttrFields = false;
    bool hasElemFields = false;
    bool emitEndTag = true;
    IEnumerator fields = node.IterateChildren();
    while (fields.MoveNext())
    {
      XmpNode field = (XmpNode)fields.Current;
      if (field != null)
      {
        if (CanBeRdfAttrProp(field))
        {
          hasAttrFields = true;
        }
        else
        {
          hasElemFields = true;
        }
        if (hasAttrFields)
        {
          if (hasElemFields)
          {
            break;
          }
        }
      }
    }
    // A resource qualifier cannot be combined with element fields, so this case fails with code
    // 202.
    if (hasRdfResourceQual)
    {
      if (hasElemFields)
      {
        throw new ErrorHandling.CodedException(Resources.StringTable.GetString(42406), 202);
      }
    }
    if (!node.HasChildren())
    {
      Write(Resources.StringTable.GetString(42512));
      WriteNewline();
      emitEndTag = false;
    }
    else
    {
      // With only attribute-form fields, the fields become attributes of the property tag itself,
      // and the tag closes without an end tag.
      if (!hasElemFields)
      {
        SerializeCompactRdfAttrProps(node, indent + 1);
        Write(Resources.StringTable.GetString(42242));
        WriteNewline();
        emitEndTag = false;
      }
      else
      {
        if (!hasAttrFields)
        {
          Write(Resources.StringTable.GetString(42570));
          WriteNewline();
          SerializeCompactRdfElementProps(node, indent + 1);
        }
        else
        {
          // Mixed fields: the attribute fields go on a nested element at indent + 2 and the
          // element fields follow it. The nested element is closed at indent + 1, and the caller
          // writes the property end tag.
          Write('>');
          WriteNewline();
          WriteIndent(indent + 1);
          Write(Resources.StringTable.GetString(42626));
          SerializeCompactRdfAttrProps(node, indent + 2);
          Write(Resources.StringTable.GetString(30440));
          WriteNewline();
          SerializeCompactRdfElementProps(node, indent + 1);
          WriteIndent(indent + 1);
          Write(Resources.StringTable.GetString(42270));
          WriteNewline();
        }
      }
    }
    return emitEndTag;
  }

  /// <summary>
  /// Used when a node has qualifiers outside RdfAttrQualifiers. The node's own value is written at
  /// indent + 1 in value form, followed by every non-null qualifier as a property, using the
  /// non-canonical layout. The caller then writes the end tag, indented.
  /// </summary>
  private void SerializeCompactRdfGeneralQualifier(int indent, XmpNode node)
  {
    Write(Resources.StringTable.GetString(42570));
    WriteNewline();
    SerializeCanonicalRdfProperty(node, false, true, indent + 1);
    IEnumerator qualifiers = node.IterateQualifier();
    while (qualifiers.MoveNext())
    {
      XmpNode qualifier = (XmpNode)qualifiers.Current;
      if (qualifier != null)
      {
        SerializeCanonicalRdfProperty(qualifier, false, false, indent + 1);
      }
    }
  }

  /// <summary>
  /// Only reached on the canonical path, so the flag passed down is true. Each property is written
  /// at level + 2, inside the outer description.
  /// </summary>
  private void SerializeCanonicalRdfSchema(XmpNode schemaNode, int level)
  {
    IEnumerator properties = schemaNode.IterateChildren();
    while (properties.MoveNext())
    {
      XmpNode property = (XmpNode)properties.Current;
      if (property != null)
      {
        SerializeCanonicalRdfProperty(property, options.IsUseCanonicalFormat(), false, level + 2);
      }
    }
  }

  /// <summary>
  /// Recursively declares the namespace of every schema node, struct field and qualifier under
  /// node, at one fixed indent, so all declarations line up on the open description tag. A schema
  /// node supplies its prefix as its Value minus the last character, and its URI as its Name. The
  /// Substring call therefore needs a non-empty Value.
  /// </summary>
  private void DeclareUsedNamespaces(XmpNode node, IStringSet usedPrefixes, int indent)
  {
    string prefix;
    IEnumerator fields;
    XmpNode field;
    if (node.GetOptions().IsSchemaNode())
    {
      prefix = node.Value.Substring(0, node.Value.Length - 1);
      DeclareNamespace(prefix, node.Name, usedPrefixes, indent);
    }
    else
    {
      if (node.GetOptions().IsStruct())
      {
        fields = node.IterateChildren();
        while (fields.MoveNext())
        {
          field = (XmpNode)fields.Current;
          if (field != null)
          {
            // Field names are passed as the prefix with a null URI, so DeclareNamespace extracts
            // the real prefix and looks up its URI.
            DeclareNamespace(field.Name, null, usedPrefixes, indent);
          }
        }
      }
    }
    IEnumerator children = node.IterateChildren();
    XmpNode child;
    while (children.MoveNext())
    {
      child = (XmpNode)children.Current;
      if (child != null)
      {
        DeclareUsedNamespaces(child, usedPrefixes, indent);
      }
    }
    IEnumerator qualifiers = node.IterateQualifier();
    while (qualifiers.MoveNext())
    {
      XmpNode qualifier = (XmpNode)qualifiers.Current;
      if (qualifier != null)
      {
        DeclareNamespace(qualifier.Name, null, usedPrefixes, indent);
        DeclareUsedNamespaces(qualifier, usedPrefixes, indent);
      }
    }
  }

  /// <summary>
  /// With a null URI, it parses prefix as a qualified name. If the name has a prefix part, it looks
  /// up the URI in the schema registry and recurses; a name without a prefix declares nothing.
  /// After the recursive call adds the prefix, the Contains test below is false, so the declaration
  /// is not written twice.
  /// </summary>
  private void DeclareNamespace(string prefix, string namespaceUri, IStringSet usedPrefixes, int indent)
  {
    if (namespaceUri == null)
    {
      QualifiedName qualifiedName = new QualifiedName(prefix);
      if (qualifiedName.HasPrefix())
      {
        prefix = qualifiedName.GetPrefix();
        namespaceUri = MetaFactory.GetSchemaRegistry().GetNamespaceUri(prefix + Resources.StringTable.GetString(1846));
        DeclareNamespace(prefix, namespaceUri, usedPrefixes, indent);
      }
      else
      {
        return;
      }
    }
    // Each prefix is written once per usedPrefixes set. Each description builds a fresh set,
    // starting with the two prefixes added there.
    if (!usedPrefixes.Contains(prefix))
    {
      WriteNewline();
      WriteIndent(indent);
      Write(Resources.StringTable.GetString(42662));
      Write(prefix);
      Write(Resources.StringTable.GetString(830));
      Write(namespaceUri);
      Write('"');
      usedPrefixes.Add(prefix);
    }
  }

  /// <summary>
  /// Opens the single canonical description. Passing the root declares namespaces for the whole
  /// tree at level + 3, then closes the start tag with '&gt;', because canonical output always
  /// writes properties as elements.
  /// </summary>
  private void StartOuterRdfDescription(XmpNode schemaNode, int level)
  {
    WriteIndent(level + 1);
    Write(Resources.StringTable.GetString(42184));
    WriteTreeName();
    IStringSet usedPrefixes = new StringSet();
    usedPrefixes.Add(Resources.StringTable.GetString(42250));
    usedPrefixes.Add(Resources.StringTable.GetString(42260));
    DeclareUsedNamespaces(schemaNode, usedPrefixes, level + 3);
    Write('>');
    WriteNewline();
  }

  private void EndOuterRdfDescription(int level)
  {
    WriteIndent(level + 1);
    Write(Resources.StringTable.GetString(42270));
    WriteNewline();
  }

  /// <summary>
  /// Writes one property element and recurses for struct fields, array items and qualifiers. With
  /// emitAsRdfValue, the element gets a fixed name, and attribute qualifiers and general qualifiers
  /// are both skipped. The recursive value call therefore takes the plain value path and never
  /// loops back into the qualifier branch. useCanonicalRdf adds an explicit nested wrapper element
  /// where the compact layout uses a single opening string.
  /// </summary>
  private void SerializeCanonicalRdfProperty(XmpNode node, bool useCanonicalRdf, bool emitAsRdfValue, int indent)
  {
    bool emitEndTag = true;
    bool indentEndTag = true;
    string elemName = node.Name;
    if (emitAsRdfValue)
    {
      elemName = Resources.StringTable.GetString(42678);
    }
    else
    {
      if (Resources.StringTable.GetString(42310).Equals(elemName))
      {
        elemName = Resources.StringTable.GetString(42318);
      }
    }
    WriteIndent(indent);
    Write('<');
    Write(elemName);
    bool hasGeneralQualifiers = false;
    bool hasRdfResourceQual = false;
    IEnumerator qualifiers = node.IterateQualifier();
    while (qualifiers.MoveNext())
    {
      XmpNode qualifier = (XmpNode)qualifiers.Current;
      if (qualifier != null)
      {
        if (!RdfAttrQualifiers.Contains(qualifier.Name))
        {
          hasGeneralQualifiers = true;
        }
        else
        {
          hasRdfResourceQual = Resources.StringTable.GetString(42334).Equals(qualifier.Name);
          if (!emitAsRdfValue)
          {
            Write(' ');
            Write(qualifier.Name);
            Write(Resources.StringTable.GetString(830));
            AppendNodeValue(qualifier.Value, true);
            Write('"');
          }
        }
      }
    }
    // A general qualifier together with a resource qualifier fails with code 202. Otherwise the
    // value is written in value form, followed by each qualifier that is not in RdfAttrQualifiers,
    // so attribute qualifiers already on the tag are not repeated.
    if (hasGeneralQualifiers && !emitAsRdfValue)
    {
      if (hasRdfResourceQual)
      {
        throw new ErrorHandling.CodedException(Resources.StringTable.GetString(42700), 202);
      }
      if (useCanonicalRdf)
      {
        Write(Resources.StringTable.GetString(30440));
        WriteNewline();
        // Indent is raised for the nested wrapper and lowered again after its end tag, so the
        // property end tag returns to the original column.
        ++indent;
        WriteIndent(indent);
        Write(Resources.StringTable.GetString(42626));
        Write(Resources.StringTable.GetString(30440));
      }
      else
      {
        Write(Resources.StringTable.GetString(42570));
      }
      WriteNewline();
      SerializeCanonicalRdfProperty(node, useCanonicalRdf, true, indent + 1);
      IEnumerator generalQualifiers = node.IterateQualifier();
      while (generalQualifiers.MoveNext())
      {
        XmpNode generalQualifier = (XmpNode)generalQualifiers.Current;
        if (generalQualifier != null && !RdfAttrQualifiers.Contains(generalQualifier.Name))
        {
          SerializeCanonicalRdfProperty(generalQualifier, useCanonicalRdf, false, indent + 1);
        }
      }
      if (useCanonicalRdf)
      {
        WriteIndent(indent);
        Write(Resources.StringTable.GetString(42270));
        WriteNewline();
        --indent;
      }
    }
    else
    {
      if (!node.GetOptions().IsCompositeProperty() )
      {
        if (node.GetOptions().IsUri())
        {
          Write(Resources.StringTable.GetString(42362));
          AppendNodeValue(node.Value, true);
          Write(Resources.StringTable.GetString(42396));
          WriteNewline();
          emitEndTag = false;
        }
        else
        {
          // Null and empty values both close the tag with no end tag, as in the compact simple
          // case.
          if (node.Value == null || "".Equals(node.Value))
          {
            Write(Resources.StringTable.GetString(42242));
            WriteNewline();
            emitEndTag = false;
          }
          else
          {
            Write('>');
            AppendNodeValue(node.Value, false);
            // Text values keep the end tag on the same line as the value.
            indentEndTag = false;
          }
        }
      }
      else
      {
        if (node.GetOptions().IsArray() )
        {
          Write('>');
          WriteNewline();
          EmitRdfArrayTag(node, true, indent + 1);
          if (node.GetOptions().IsArrayAltText())
          {
            NodeUtils.NormalizeLangArray(node);
          }
          // Items are not checked for null here, unlike the fields in the attribute-only struct
          // branch.
          IEnumerator items = node.IterateChildren();
          while (items.MoveNext())
          {
            XmpNode item = (XmpNode)items.Current;
            SerializeCanonicalRdfProperty(item, useCanonicalRdf, false, indent + 2);
          }
          EmitRdfArrayTag(node, false, indent + 1);
        }
        else
        {
          if (!hasRdfResourceQual)
          {
            if (!node.HasChildren())
            {
              // An empty struct gets a nested opening at indent + 1 in canonical mode, and the
              // property end tag still follows. In non-canonical mode it is closed in one string
              // with no end tag.
              if (useCanonicalRdf)
              {
                Write(Resources.StringTable.GetString(30440));
                WriteNewline();
                WriteIndent(indent + 1);
                Write(Resources.StringTable.GetString(42794));
              }
              else
              {
                Write(Resources.StringTable.GetString(42512));
                emitEndTag = false;
              }
              WriteNewline();
            }
            else
            {
              if (useCanonicalRdf)
              {
                Write(Resources.StringTable.GetString(30440));
                WriteNewline();
                ++indent;
                WriteIndent(indent);
                Write(Resources.StringTable.GetString(42626));
                Write(Resources.StringTable.GetString(30440));
              }
              else
              {
                Write(Resources.StringTable.GetString(42570));
              }
              WriteNewline();
              IEnumerator fields = node.IterateChildren();
              while (fields.MoveNext())
              {
                XmpNode field = (XmpNode)fields.Current;
                SerializeCanonicalRdfProperty(field, useCanonicalRdf, false, indent + 1);
              }
              if (useCanonicalRdf)
              {
                WriteIndent(indent);
                Write(Resources.StringTable.GetString(42270));
                WriteNewline();
                --indent;
              }
            }
          }
          else
          {
            // With a resource qualifier, every field must fit as an attribute, or code 202 is
            // raised. The fields then go on the property tag itself, which closes without an end
            // tag.
            IEnumerator fields = node.IterateChildren();
            while (fields.MoveNext())
            {
              XmpNode field = (XmpNode)fields.Current;
              if (field != null)
              {
                if (!CanBeRdfAttrProp(field))
                {
                  throw new ErrorHandling.CodedException(Resources.StringTable.GetString(42834), 202);
                }
                WriteNewline();
                WriteIndent(indent + 1);
                Write(' ');
                Write(field.Name);
                Write(Resources.StringTable.GetString(830));
                AppendNodeValue(field.Value, true);
                Write('"');
              }
            }
            Write(Resources.StringTable.GetString(42242));
            WriteNewline();
            emitEndTag = false;
          }
        }
      }
    }
    // Shared tail: written unless a branch already closed the tag. Text values skip the indent so
    // the end tag follows the text directly.
    if (emitEndTag)
    {
      if (indentEndTag)
      {
        WriteIndent(indent);
      }
      Write(Resources.StringTable.GetString(908));
      Write(elemName);
      Write('>');
      WriteNewline();
    }
  }

  /// <summary>
  /// The start tag is always written. The end tag is written only for a non-empty array, because an
  /// empty array's start tag is closed in place with the closing string. Alternate is tested before
  /// ordered, and the third container name covers every other array.
  /// </summary>
  private void EmitRdfArrayTag(XmpNode arrayNode, bool isStartTag, int indent)
  {
    if (isStartTag || arrayNode.HasChildren())
    {
      WriteIndent(indent);
      Write(isStartTag ? Resources.StringTable.GetString(42936) : Resources.StringTable.GetString(42920));
      if (arrayNode.GetOptions().IsArrayAlternate())
      {
        Write(Resources.StringTable.GetString(42950));
      }
      else
      {
        if (arrayNode.GetOptions().IsArrayOrdered())
        {
          Write(Resources.StringTable.GetString(42960));
        }
        else
        {
          Write(Resources.StringTable.GetString(42970));
        }
      }
      if (isStartTag && !arrayNode.HasChildren())
      {
        Write(Resources.StringTable.GetString(42242));
      }
      else
      {
        Write(Resources.StringTable.GetString(30440));
      }
      WriteNewline();
    }
  }

  /// <summary>
  /// A null value is written as an empty string. forAttribute tells the escaping helper whether the
  /// text goes into an attribute or between tags.
  /// </summary>
  private void AppendNodeValue(string value, bool forAttribute)
  {
    if (value == null)
    {
      value = "";
    }
    Write(XmlUtilities.XmlHelper.EscapeXmlString(value, forAttribute, true));
  }

  /// <summary>
  /// A node fits as an attribute only if all five tests pass: it has no qualifiers, is not a URI,
  /// is not composite, has no option flag in the tested mask, and does not have the one name that
  /// gets renamed.
  /// </summary>
  private bool CanBeRdfAttrProp(XmpNode node)
  {
    return !node.HasQualifier() && !node.GetOptions().IsUri() && !node.GetOptions().IsCompositeProperty() && !node.GetOptions().ContainsOneOf(1073741824u) && !Resources.StringTable.GetString(42310).Equals(node.Name);
  }

  /// <summary>
  /// Writes base indent plus times copies of the indent string; a total of zero or less writes
  /// nothing.
  /// </summary>
  private void WriteIndent(int times)
  {
    for (int count = options.GetBaseIndent() + times; count > 0; --count)
    {
      writer.Write(options.GetIndent());
    }
  }

  private void Write(char c)
  {
    writer.Write(c);
  }

  private void Write(string str)
  {
    writer.Write(str);
  }

  /// <summary>
  /// A zero or negative count writes nothing, which AddPadding relies on when no padding is left.
  /// </summary>
  private void WriteChars(int number, char c)
  {
    for (; number > 0; --number)
    {
      writer.Write(c);
    }
  }

  private void WriteNewline()
  {
    writer.Write(options.GetNewline());
  }

  /// <summary>
  /// One byte per character unless CheckOptionsConsistence selects a two-byte encoding.
  /// </summary>
  public Writer()
  {
    unicodeSize = 1;
  }

  /// <summary>
  /// Loads the markup fragments once per type. The attribute qualifier set includes the name that
  /// property writers test as the resource qualifier.
  /// </summary>
  static Writer()
  {
    packetHeader = Resources.StringTable.GetString(42980);
    packetTrailer = Resources.StringTable.GetString(43086);
    packetTrailerEnd = Resources.StringTable.GetString(43120);
    xmpMetaStart = Resources.StringTable.GetString(43130);
    rdfStart = Resources.StringTable.GetString(43224);
    string[] qualifierNames = new string[5];
    qualifierNames[0] = Resources.StringTable.GetString(43358);
    qualifierNames[1] = Resources.StringTable.GetString(42334);
    qualifierNames[2] = Resources.StringTable.GetString(43378);
    qualifierNames[3] = Resources.StringTable.GetString(43394);
    qualifierNames[4] = Resources.StringTable.GetString(43416);
    RdfAttrQualifiers = new StringSet(qualifierNames);
  }
}

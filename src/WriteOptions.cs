internal class WriteOptions
{
    public WriteOptions() { }
    public bool Sort;
    public virtual void SetOption(bool value) { throw new System.NotSupportedException(); }
    public string Encoding;
    public virtual int GetPadding() { throw new System.NotSupportedException(); }
    public virtual string GetNewline() { throw new System.NotSupportedException(); }
    public virtual string GetIndent() { throw new System.NotSupportedException(); }
    public virtual int GetBaseIndent() { throw new System.NotSupportedException(); }
    public virtual bool IsExactPacketLength() { throw new System.NotSupportedException(); }
    public virtual bool IsEncodeUtf16BE() { throw new System.NotSupportedException(); }
    public virtual bool IsEncodeUtf16LE() { throw new System.NotSupportedException(); }
    public virtual bool IsOmitPacketWrapper() { throw new System.NotSupportedException(); }
    public virtual bool IsIncludeThumbnailPad() { throw new System.NotSupportedException(); }
    public virtual bool IsReadOnlyPacket() { throw new System.NotSupportedException(); }
    public virtual bool IsOmitXmpMetaElement() { throw new System.NotSupportedException(); }
    public virtual bool IsOmitVersionAttribute() { throw new System.NotSupportedException(); }
    public virtual bool IsUseCanonicalFormat() { throw new System.NotSupportedException(); }
}

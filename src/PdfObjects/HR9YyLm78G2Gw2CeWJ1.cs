namespace PdfObjects
{
    /// <summary>
    /// Declares no members beyond those of Token.
    /// </summary>
    internal class HR9YyLm78G2Gw2CeWJ1 : Token
    {
    }
}

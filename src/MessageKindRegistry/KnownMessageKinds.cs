namespace MessageKindRegistry
{
    internal class KnownMessageKinds
    {
        public static Identifiers.ObjectIdentifier TextMessageKind;
        public static Identifiers.ObjectIdentifier BinaryMessageKind;
    }
}

namespace MessageKindRegistry
{
    internal class KnownMessageKinds
    {
        public static zVXaduEDdklXONGvtQc.qfE7jbE3kqd2yiWJaaE TextMessageKind;
        public static zVXaduEDdklXONGvtQc.qfE7jbE3kqd2yiWJaaE BinaryMessageKind;
    }
}

namespace zVXaduEDdklXONGvtQc
{
    internal class qfE7jbE3kqd2yiWJaaE
    {
        public string Id { get; set; }
    }
}

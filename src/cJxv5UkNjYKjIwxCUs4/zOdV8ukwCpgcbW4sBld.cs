namespace cJxv5UkNjYKjIwxCUs4
{
    internal interface zOdV8ukwCpgcbW4sBld
    {
    }
}

namespace wHGwcVkiNQJOKlA54L7
{
    internal interface VHBVQrkBxahKsEI41nN
    {
    }
}

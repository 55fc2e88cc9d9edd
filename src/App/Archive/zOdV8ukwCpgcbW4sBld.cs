namespace App.Archive
{
    internal interface zOdV8ukwCpgcbW4sBld
    {
    }
}

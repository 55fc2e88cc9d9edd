namespace App.Archive
{
    internal class PdtQT1r0Al7k99nE6yk
    {
    }
}

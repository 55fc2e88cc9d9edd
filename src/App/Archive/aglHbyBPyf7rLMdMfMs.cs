namespace App.Archive
{
    internal class aglHbyBPyf7rLMdMfMs
    {
    }
}

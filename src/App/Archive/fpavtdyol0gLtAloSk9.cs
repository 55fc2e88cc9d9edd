namespace App.Archive
{
    internal class fpavtdyol0gLtAloSk9
    {
    }
}

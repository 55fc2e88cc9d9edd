namespace itbQWAkEc5wFGNfZCEK
{
    internal class Ja2Q9FkpsJoKemAvjSH
    {
    }
}

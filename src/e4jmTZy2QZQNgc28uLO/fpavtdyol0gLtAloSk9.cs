namespace e4jmTZy2QZQNgc28uLO
{
    internal class fpavtdyol0gLtAloSk9
    {
    }
}

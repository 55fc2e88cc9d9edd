namespace pj3HdjEhCncBrdG13wt
{
    internal class tsAKlXEv95jOgBpgXxy
    {
    }
}

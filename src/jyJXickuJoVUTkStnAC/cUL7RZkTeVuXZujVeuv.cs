namespace jyJXickuJoVUTkStnAC
{
    internal class cUL7RZkTeVuXZujVeuv
    {
    }
}

namespace gary0gr4OcLPO7sZpqJ
{
    internal class MdFW0grlcfT7b0Dv8f6
    {
    }
}

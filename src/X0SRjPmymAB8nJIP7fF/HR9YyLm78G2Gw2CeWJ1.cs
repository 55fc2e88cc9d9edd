namespace X0SRjPmymAB8nJIP7fF
{
    internal class HR9YyLm78G2Gw2CeWJ1 : aiNgXtkCa6YPjFSog44.Token
    {
    }
}

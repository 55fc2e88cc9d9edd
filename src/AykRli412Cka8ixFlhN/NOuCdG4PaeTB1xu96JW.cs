namespace AykRli412Cka8ixFlhN
{
    internal class NOuCdG4PaeTB1xu96JW
    {
    }
}

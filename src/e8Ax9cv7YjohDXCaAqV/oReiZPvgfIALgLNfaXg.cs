namespace e8Ax9cv7YjohDXCaAqV
{
    internal class oReiZPvgfIALgLNfaXg
    {
    }
}

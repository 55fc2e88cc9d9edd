internal class StyleRoute
{
}

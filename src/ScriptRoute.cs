internal class ScriptRoute
{
}

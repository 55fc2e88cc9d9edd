internal class VersionInfo
{
    public string Message;
}

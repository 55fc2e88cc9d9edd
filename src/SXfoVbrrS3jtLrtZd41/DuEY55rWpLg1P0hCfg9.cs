namespace SXfoVbrrS3jtLrtZd41
{
    internal class DuEY55rWpLg1P0hCfg9
    {
    }
}

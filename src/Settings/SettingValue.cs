namespace Settings
{
    internal class SettingValue
    {
    }
}

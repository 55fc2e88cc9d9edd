/*
 * Declares settings that expose an algorithm, a raw value, and key-based setting lookup.
 */
using Keys;

namespace Settings
{
    internal interface ISettings
    {
        AlgorithmIdentifier Algorithm { get; }

        object GetValue();

        SettingValue GetSetting(KeyMaterial material);
    }
}

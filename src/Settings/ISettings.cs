using HoLwEt1PObxOTLHmxlr;
using AlgorithmIdentifier = YSKDEVv1G0Bty5eJVds.sf6OGIvPe9OrILsgsSc;
using SettingValue = pj3HdjEhCncBrdG13wt.tsAKlXEv95jOgBpgXxy;

namespace Settings
{
    /// <summary>
    /// Setting tied to an algorithm; GetSetting derives a value from key material.
    /// </summary>
    internal interface ISettings
    {
        AlgorithmIdentifier Algorithm { get; }

        object GetValue();

        SettingValue GetSetting(KeyMaterial material);
    }
}

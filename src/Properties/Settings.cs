using System.Configuration;

namespace Integra_7SoundEditor.Properties
{
    /// <summary>
    /// User settings kept between runs: the MIDI ports, the device ID, the virtual slots and the
    /// two sync options. An empty port name means that port is not opened.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MIDIIN
        {
            get { return (string)this["MIDIIN"]; }
            set { this["MIDIIN"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MIDIOUT
        {
            get { return (string)this["MIDIOUT"]; }
            set { this["MIDIOUT"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MIDIKEYBOARD
        {
            get { return (string)this["MIDIKEYBOARD"]; }
            set { this["MIDIKEYBOARD"] = value; }
        }

        /// <summary>
        /// Device ID byte 16 to 31; the MIDI dialog shows it as 17 to 32.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("16")]
        public int DEVICEID
        {
            get { return (int)this["DEVICEID"]; }
            set { this["DEVICEID"] = value; }
        }

        /// <summary>
        /// Virtual slot names as listed in the MIDI dialog; "OFF  " is an empty slot.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("OFF  ")]
        public string VirtualSlotA
        {
            get { return (string)this["VirtualSlotA"]; }
            set { this["VirtualSlotA"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("OFF  ")]
        public string VirtualSlotB
        {
            get { return (string)this["VirtualSlotB"]; }
            set { this["VirtualSlotB"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("OFF  ")]
        public string VirtualSlotC
        {
            get { return (string)this["VirtualSlotC"]; }
            set { this["VirtualSlotC"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("OFF  ")]
        public string VirtualSlotD
        {
            get { return (string)this["VirtualSlotD"]; }
            set { this["VirtualSlotD"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool UserToneSync
        {
            get { return (bool)this["UserToneSync"]; }
            set { this["UserToneSync"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool SettingSync
        {
            get { return (bool)this["SettingSync"]; }
            set { this["SettingSync"] = value; }
        }
    }
}

/*
 * Carries a boolean value and the kind of setting it belongs to. The window's SettingChanged
 * handler acts only when the kind is the gift-cards-enabled type.
 */
using System;
using CyraVel.Configuration.Management.Views.Enums;

namespace CyraVel.Configuration.Management.Views.EventArgs
{
    public class BooleanSettingChangedEventArgs
    {
        bool _setting;
        SettingChangedEventType _settingType;
        
        public bool Setting
        {
            get { return _setting; }
            set { _setting = value; }
        }

        public SettingChangedEventType SettingType
        {
            get { return _settingType; }
            set { _settingType = value; }
        }

        public BooleanSettingChangedEventArgs()
        {
        }

        /// <summary>
        /// Both values can also be set later through the properties.
        /// </summary>
        public BooleanSettingChangedEventArgs(bool setting, SettingChangedEventType settingType)
        {
            _setting = setting;
            _settingType = settingType;
        }
    }
}

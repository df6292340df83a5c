/*
 * Pairs a payload value with its parameter type, which the constructor parses from a label string.
 * ParameterLabel is not stored. Each read computes it from ParameterType, so setting ParameterType
 * later also changes the label.
 */
using System;
using CyraVel.Activities.Support.Enums;

namespace CyraVel.Activities.Support.DTO
{
    public sealed class HostPayPayloadParameter
    {
        /// <summary>
        /// The label names its parameter type, so a label that is not one throws ArgumentException.
        /// </summary>
        public HostPayPayloadParameter(string label, string value)
        {
            // Enum.Parse matches member names case-sensitively and also accepts a numeric string.
            // A null label throws ArgumentNullException.
            _parameterType = (HostPayPayloadParameterType)Enum.Parse(typeof(HostPayPayloadParameterType), label);
            _value = value;
        }

        private string _value;

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        private HostPayPayloadParameterType _parameterType;

        public HostPayPayloadParameterType ParameterType
        {
            get { return _parameterType; }
            set { _parameterType = value; }
        }

        public string ParameterLabel
        {
            // Computed on every read from the current ParameterType through
            // EnumExtensions.GetDescription.
            get { return EnumExtensions.GetDescription(ParameterType); }
        }
    }
}

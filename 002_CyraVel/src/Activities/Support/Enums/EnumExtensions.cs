using System;
using System.ComponentModel;

namespace CyraVel.Activities.Support.Enums
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The text of the value's Description attribute, or its name when it has none.
        /// </summary>
        public static string GetDescription(Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribute = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));

            return attribute == null ? value.ToString() : attribute.Description;
        }
    }
}

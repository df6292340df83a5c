using System;
using System.Linq;

namespace CyraVel.Activities.Support
{
    /// <summary>
    /// Makes a value of one type from a value of another: an enumeration value by its name, an
    /// object through the target's constructor that takes the source, or else by copying the
    /// properties both types have under the same name (a value also into its nullable form).
    /// </summary>
    public static class Refract
    {
        public static TDst Create<TSrc, TDst>(TSrc source)
        {
            if (typeof(TDst).IsEnum)
            {
                return (TDst)Enum.Parse(typeof(TDst), source.ToString());
            }

            var constructor = typeof(TDst).GetConstructor(new[] { typeof(TSrc) });
            if (constructor != null)
            {
                return (TDst)constructor.Invoke(new object[] { source });
            }

            var target = Activator.CreateInstance<TDst>();
            foreach (var property in typeof(TDst).GetProperties().Where(property => property.CanWrite))
            {
                var sourceProperty = typeof(TSrc).GetProperty(property.Name);
                if (sourceProperty != null && sourceProperty.CanRead && (property.PropertyType.IsAssignableFrom(sourceProperty.PropertyType) || Nullable.GetUnderlyingType(property.PropertyType) == sourceProperty.PropertyType))
                {
                    property.SetValue(target, sourceProperty.GetValue(source));
                }
            }

            return target;
        }
    }
}

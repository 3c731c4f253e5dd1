// Stand-in for the Varwin SDK: the wrapper's base, descriptor, attributes, logging and value checks, no platform behind them.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Varwin.Core.Behaviours.ConstructorLib.LightBehaviour
{
    public enum ShadowType
    {
        None,
        Hard,
        Soft
    }
}

namespace Varwin
{
    public abstract class Wrapper
    {
        protected Wrapper(GameObject gameObject)
        {
        }
    }

    public class VarwinObject : MonoBehaviour
    {
    }

    public static class DynamicValueDictionary
    {
        private static readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public static void Set(string key, object value)
        {
            _values[key] = value;
        }

        public static object Get(string key)
        {
            return _values[key];
        }
    }

    public static class Validation
    {
        public static bool ValidateAndConvert(object value, Type type, out object convertedValue)
        {
            convertedValue = value;
            if (type.IsInstanceOfType(value))
            {
                return true;
            }

            var valueType = Type.GetTypeCode(value?.GetType());
            if (type != typeof(float) || valueType < TypeCode.SByte || valueType > TypeCode.Decimal)
            {
                return false;
            }

            convertedValue = Convert.ToSingle(value);
            return true;
        }
    }

    public static class TypeValidationUtils
    {
        public static string GetSetterValidateError(Wrapper wrapper, object value, string propertyName)
        {
            return $"{wrapper.GetType().Name}.{propertyName} can't be set to {value ?? "null"} ({value?.GetType().Name ?? "no type"})";
        }
    }
}

namespace Varwin.Log
{
    public static class DebugUtils
    {
        public static T ExecuteFunctionWithTryCatch<T>(Func<T> function, GameObject gameObject)
        {
            try
            {
                return function();
            }
            catch (Exception exception)
            {
                Debug.LogError($"{gameObject.name}: {exception.Message}");
                return default;
            }
        }

        public static void ExecuteActionWithTryCatch(Action action, GameObject gameObject)
        {
            ExecuteFunctionWithTryCatch(() =>
            {
                action();
                return true;
            }, gameObject);
        }
    }
}

namespace Varwin.Public
{
    public class VarwinObjectDescriptor : MonoBehaviour
    {
        public List<ComponentReference> Components { get; } = new List<ComponentReference>();
    }

    public class ComponentReference
    {
        public string Name { get; set; }

        public Component Component { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class VariableAttribute : Attribute
    {
        public VariableAttribute(params string[] localizedNames)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class IgnoreLogicEditorGetterAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class SourceTypeContainerAttribute : Attribute
    {
        public SourceTypeContainerAttribute(Type type)
        {
        }
    }
}

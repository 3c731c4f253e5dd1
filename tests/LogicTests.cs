/*
 * Checks the wrapper from the logic side. An int and a double end up as floats on the Light and
 * read back with their proper types. Values of the wrong type leave the Light unchanged and write
 * an error to standard error.
 */
using System;
using System.IO;
using Varwin.Core.Behaviours.ConstructorLib.LightBehaviour;
using Example;
using UnityEngine;
using Varwin;
using Xunit;

namespace Tests
{
    public class LogicTests
    {
        [Fact]
        public void LogicSetsTheLightThroughTheWrapper()
        {
            var wrapper = Host.Load("light");
            // The Light is read straight from its component, so the assertions check the
            // engine-side value and not only what the wrapper reports.
            var light = wrapper.VPointLight_16f73345.GetComponent<Light>();

            wrapper.RangeBlockly = 12;
            wrapper.IntensityBlockly = 2.5;
            wrapper.ColorBlockly = new Color(1f, 0.5f, 0f, 1f);
            wrapper.ShadowTypeBlockly = DynamicValueDictionary.Get(Host.SoftShadowsKey);
            wrapper.ChangeShadowStrength = 0.8f;

            Assert.Equal((12f, 2.5f, new Color(1f, 0.5f, 0f, 1f), LightShadows.Soft, 0.8f),
                (light.range, light.intensity, light.color, light.shadows, light.shadowStrength));
            // The wrapper reports ShadowType.Soft while the Light holds LightShadows.Soft, so the
            // conversion is checked in both directions.
            Assert.Equal(new object[] { 12f, 2.5f, new Color(1f, 0.5f, 0f, 1f), ShadowType.Soft, 0.8f },
                new[] { wrapper.RangeBlockly, wrapper.IntensityBlockly, wrapper.ColorBlockly, wrapper.ShadowTypeBlockly, wrapper.ChangeShadowStrength });
        }

        [Fact]
        public void ValueOfTheWrongTypeIsRefusedAndLogged()
        {
            var wrapper = Host.Load("light");
            var light = wrapper.VPointLight_16f73345.GetComponent<Light>();
            var errors = new StringWriter();
            var standardError = Console.Error;
            // Debug.LogError writes to Console.Error, so redirecting it captures the messages; the
            // finally restores it even if a setter throws.
            Console.SetError(errors);
            try
            {
                wrapper.RangeBlockly = "far";
                // An int is refused for the enum property, unlike the int given to RangeBlockly in
                // the first test.
                wrapper.ShadowTypeBlockly = 2;
            }
            finally
            {
                Console.SetError(standardError);
            }

            // 10 and None are the Light's starting values, so neither refused value was applied.
            Assert.Equal((10f, LightShadows.None), (light.range, light.shadows));
            // The expected text follows the format of TypeValidationUtils.GetSetterValidateError:
            // the wrapper's type name, the property, then the value.
            Assert.Contains("RangeBlockly can't be set to far", errors.ToString());
            Assert.Contains("ShadowTypeBlockly can't be set to 2", errors.ToString());
        }
    }
}

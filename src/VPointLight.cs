/*
 * Exposes the range, intensity, colour, shadow mode and shadow strength of the Light on the same
 * GameObject, each property reading and writing the Light directly. The Light is looked up once in
 * Awake, so it must already be attached by then.
 */
using Varwin.Core.Behaviours.ConstructorLib.LightBehaviour;
using UnityEngine;
using Varwin;

namespace Varwin.Types.VPointLight_839a013d495745578bd0763291da6f68
{
    public class VPointLight : VarwinObject
    {
        private Light _light;

        public float RangeBlockly
        {
            get => _light.range;
            set => _light.range = value;
        }

        public float IntensityBlockly
        {
            get => _light.intensity;
            set => _light.intensity = value;
        }

        public Color ColorBlockly
        {
            get => _light.color;
            set => _light.color = value;
        }

        public ShadowType ShadowTypeBlockly
        {
            // The casts map by number, which works because ShadowType and LightShadows both list
            // None, Hard and Soft in that order.
            get => (ShadowType)_light.shadows;
            set => _light.shadows = (LightShadows)value;
        }

        public float ChangeShadowStrength
        {
            get => _light.shadowStrength;
            set => _light.shadowStrength = value;
        }

        private void Awake()
        {
            _light = GetComponent<Light>();
        }
    }
}

/*
 * Mirrors five settings of a VPointLight component on the same object (range, intensity, colour,
 * shadow type and shadow strength) from the server to clients through Unity Netcode network
 * variables. At spawn the server seeds each variable from the component. Clients instead subscribe
 * to change events and apply the current values at once. After that, the server polls the
 * component every FixedUpdate and writes only values that have changed, and clients remove their
 * handlers at despawn.
 */
using JetBrains.Annotations;
using UnityEngine;
using Varwin;
using Varwin.Core.Behaviours;
using Varwin.Types.VPointLight_839a013d495745578bd0763291da6f68;
using Unity.Netcode;

namespace Varwin.Types.VPointLight_839a013d495745578bd0763291da6f68
{
    public class NetworkVPointLight : NetworkBehaviour
    {

		/// <summary>
		/// Each variable holds the server's copy of one setting. Under Netcode's default
		/// permissions only the server writes them, which is why every assignment sits in a
		/// server-only branch.
		/// </summary>
		public NetworkVariable<float> RangeBlockly = new NetworkVariable<float>();
		public NetworkVariable<float> IntensityBlockly = new NetworkVariable<float>();
		public NetworkVariable<Color> ColorBlockly = new NetworkVariable<Color>();
		public NetworkVariable<Varwin.Core.Behaviours.ConstructorLib.LightBehaviour.ShadowType> ShadowTypeBlockly = new NetworkVariable<Varwin.Core.Behaviours.ConstructorLib.LightBehaviour.ShadowType>();
		public NetworkVariable<float> ChangeShadowStrength = new NetworkVariable<float>();

        /// <summary>
        /// Assigned in OnNetworkSpawn and read by every handler and by FixedUpdate, so none of them
        /// may run before spawn.
        /// </summary>
        private VPointLight _targetBehaviour;
        public override void OnNetworkSpawn()
        {
            _targetBehaviour = GetComponent<VPointLight>();

            if (IsServer)
            {
				RangeBlockly.Value = _targetBehaviour.RangeBlockly;
				IntensityBlockly.Value = _targetBehaviour.IntensityBlockly;
				ColorBlockly.Value = _targetBehaviour.ColorBlockly;
				ShadowTypeBlockly.Value = _targetBehaviour.ShadowTypeBlockly;
				ChangeShadowStrength.Value = _targetBehaviour.ChangeShadowStrength;
            }
            else
            {
				// Handlers are attached before the current values are copied, so later updates
				// from the server reach the component.
				RangeBlockly.OnValueChanged += OnRangeBlocklyChanged;
				IntensityBlockly.OnValueChanged += OnIntensityBlocklyChanged;
				ColorBlockly.OnValueChanged += OnColorBlocklyChanged;
				ShadowTypeBlockly.OnValueChanged += OnShadowTypeBlocklyChanged;
				ChangeShadowStrength.OnValueChanged += OnChangeShadowStrengthChanged;
				// This copy is needed because OnValueChanged fires only for later changes, not for
				// the values that arrive with the spawn.
				_targetBehaviour.RangeBlockly = RangeBlockly.Value;
				_targetBehaviour.IntensityBlockly = IntensityBlockly.Value;
				_targetBehaviour.ColorBlockly = ColorBlockly.Value;
				_targetBehaviour.ShadowTypeBlockly = ShadowTypeBlockly.Value;
				_targetBehaviour.ChangeShadowStrength = ChangeShadowStrength.Value;

            }
        }

		private void OnRangeBlocklyChanged(float oldValue, float newValue)
		{
			_targetBehaviour.RangeBlockly = newValue;
		}
		private void OnIntensityBlocklyChanged(float oldValue, float newValue)
		{
			_targetBehaviour.IntensityBlockly = newValue;
		}
		private void OnColorBlocklyChanged(Color oldValue, Color newValue)
		{
			_targetBehaviour.ColorBlockly = newValue;
		}
		private void OnShadowTypeBlocklyChanged(Varwin.Core.Behaviours.ConstructorLib.LightBehaviour.ShadowType oldValue, Varwin.Core.Behaviours.ConstructorLib.LightBehaviour.ShadowType newValue)
		{
			_targetBehaviour.ShadowTypeBlockly = newValue;
		}
		private void OnChangeShadowStrengthChanged(float oldValue, float newValue)
		{
			_targetBehaviour.ChangeShadowStrength = newValue;
		}
        /// <summary>
        /// Change detection works by polling the component, because the component raises no event
        /// when a setting changes.
        /// </summary>
        private void FixedUpdate()
        {
            if (!IsServer)
            {
                return;
            }

			// Float settings are sent only when they differ by more than 0.001. A change from 5.0
			// to 5.0005 is not sent, while 5.0 to 5.002 is.
			if (Mathf.Abs(RangeBlockly.Value - _targetBehaviour.RangeBlockly) > .001f)
			{
				RangeBlockly.Value = _targetBehaviour.RangeBlockly;
			}
			if (Mathf.Abs(IntensityBlockly.Value - _targetBehaviour.IntensityBlockly) > .001f)
			{
				IntensityBlockly.Value = _targetBehaviour.IntensityBlockly;
			}
			// The colour and shadow type are compared with their equality operators, not with a
			// float tolerance.
			if (ColorBlockly.Value != _targetBehaviour.ColorBlockly)
			{
				ColorBlockly.Value = _targetBehaviour.ColorBlockly;
			}
			if (ShadowTypeBlockly.Value != _targetBehaviour.ShadowTypeBlockly)
			{
				ShadowTypeBlockly.Value = _targetBehaviour.ShadowTypeBlockly;
			}
			if (Mathf.Abs(ChangeShadowStrength.Value - _targetBehaviour.ChangeShadowStrength) > .001f)
			{
				ChangeShadowStrength.Value = _targetBehaviour.ChangeShadowStrength;
			}

        }
        /// <summary>
        /// The server never subscribed to these events, so it returns early. Clients detach their
        /// handlers so the despawned object stops writing to the component.
        /// </summary>
        public override void OnNetworkDespawn()
        {
            if (IsServer)
            {
                return;
            }


			RangeBlockly.OnValueChanged -= OnRangeBlocklyChanged;
			IntensityBlockly.OnValueChanged -= OnIntensityBlocklyChanged;
			ColorBlockly.OnValueChanged -= OnColorBlocklyChanged;
			ShadowTypeBlockly.OnValueChanged -= OnShadowTypeBlocklyChanged;
			ChangeShadowStrength.OnValueChanged -= OnChangeShadowStrengthChanged;


        }

    }
}

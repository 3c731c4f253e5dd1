// Stand-in for Unity Netcode for GameObjects: network variables that raise OnValueChanged, no transport behind them.
using System.Collections.Generic;
using UnityEngine;

namespace Unity.Netcode
{
    public class NetworkBehaviour : MonoBehaviour
    {
        public bool IsServer { get; set; }

        public virtual void OnNetworkSpawn()
        {
        }

        public virtual void OnNetworkDespawn()
        {
        }

        /// <summary>
        /// Netcode for GameObjects has no such method; here each public network-variable field is
        /// copied into the matching field of the other object through its Value setter, which fires
        /// OnValueChanged.
        /// </summary>
        public void SendVariablesTo(NetworkBehaviour client)
        {
            foreach (var field in GetType().GetFields())
            {
                if (field.GetValue(this) is NetworkVariableBase variable)
                {
                    variable.CopyTo((NetworkVariableBase)field.GetValue(client));
                }
            }
        }
    }

    public class NetworkObject : MonoBehaviour
    {
    }

    public abstract class NetworkVariableBase
    {
        internal abstract void CopyTo(NetworkVariableBase other);
    }

    public class NetworkVariable<T> : NetworkVariableBase
    {
        public delegate void OnValueChangedDelegate(T previousValue, T newValue);

        public OnValueChangedDelegate OnValueChanged;

        private T _value;

        public T Value
        {
            get
            {
                return _value;
            }
            set
            {
                if (EqualityComparer<T>.Default.Equals(_value, value))
                {
                    return;
                }

                var previousValue = _value;
                _value = value;
                OnValueChanged?.Invoke(previousValue, value);
            }
        }

        internal override void CopyTo(NetworkVariableBase other)
        {
            ((NetworkVariable<T>)other).Value = _value;
        }
    }
}

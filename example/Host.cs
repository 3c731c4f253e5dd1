/*
 * Builds point-light objects and drives them the way logic and networking would, printing each
 * state to the console. Load assembles a GameObject and wraps it. Main first sets the wrapper's
 * loosely typed properties, then copies a server light's network variables to a client before and
 * after the client spawns.
 */
using System;
using Varwin.Types.VPointLight_839a013d495745578bd0763291da6f68;
using Unity.Netcode;
using UnityEngine;
using Varwin;
using Varwin.Public;

namespace Example
{
    public static class Host
    {
        public const string SoftShadowsKey = "Varwin.Core.Behaviours.ConstructorLib.LightBehaviour.ShadowType.Soft";

        public static VPointLightWrapper Load(string name)
        {
            var gameObject = new GameObject(name);
            var descriptor = gameObject.AddComponent<VarwinObjectDescriptor>();
            // The Light has to be added before VPointLight, because AddComponent runs Awake at
            // once and VPointLight's Awake looks the Light up; added later, that lookup would give
            // null.
            gameObject.AddComponent<Light>();
            gameObject.AddComponent<VPointLight>();
            // Only the two network components are registered in the descriptor, each under a name
            // ending in _0.
            descriptor.Components.Add(new ComponentReference { Name = "NetworkObject_0", Component = gameObject.AddComponent<NetworkObject>() });
            descriptor.Components.Add(new ComponentReference { Name = "NetworkVPointLight_0", Component = gameObject.AddComponent<NetworkVPointLight>() });
            return new VPointLightWrapper(gameObject);
        }

        public static void Spawn(VPointLightWrapper light, bool isServer)
        {
            light.NetworkVPointLight_0.IsServer = isServer;
            light.NetworkVPointLight_0.OnNetworkSpawn();
        }

        public static void Main()
        {
            var light = Load("VPointLight");
            light.RangeBlockly = 12;
            // Range got an int and intensity gets a double; SyncTests reads both back as floats on
            // the Light.
            light.IntensityBlockly = 2.5;
            light.ColorBlockly = new Color(1f, 0.5f, 0f, 1f);
            light.ShadowTypeBlockly = DynamicValueDictionary.Get(SoftShadowsKey);
            light.ChangeShadowStrength = 0.8f;
            // A word where a number is expected; the printed line shows what this leaves on the
            // light.
            light.IntensityBlockly = "bright";
            Print("logic set", light);

            var server = Load("server");
            var client = Load("client");
            server.IntensityBlockly = 3;
            Spawn(server, true);
            // The server's variables are copied before the client spawns; SyncTests expects the
            // client's Light to show the server's intensity right after this spawn.
            server.NetworkVPointLight_0.SendVariablesTo(client.NetworkVPointLight_0);
            Spawn(client, false);
            Print("client after spawn", client);

            server.RangeBlockly = 20;
            server.ColorBlockly = new Color(0f, 0f, 1f, 1f);
            server.ShadowTypeBlockly = DynamicValueDictionary.Get(SoftShadowsKey);
            // FixedUpdate runs on every server component before the variables are copied again;
            // SyncTests expects the new range and colour on the client after both steps.
            server.NetworkVPointLight_0.gameObject.SendMessage("FixedUpdate");
            server.NetworkVPointLight_0.SendVariablesTo(client.NetworkVPointLight_0);
            Print("client after server's change", client);
        }

        private static void Print(string label, VPointLightWrapper light)
        {
            Console.WriteLine($"{label}: range {light.RangeBlockly}, intensity {light.IntensityBlockly}, colour {light.ColorBlockly}, shadows {light.ShadowTypeBlockly}, shadow strength {light.ChangeShadowStrength}");
        }
    }
}

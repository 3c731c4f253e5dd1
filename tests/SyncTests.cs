/*
 * Checks that a server light's settings reach a client light on spawn and after a change followed
 * by FixedUpdate and a send. Changes of a thousandth or less are not published, and a despawned
 * client no longer applies values. xUnit builds a new instance for each test, so every test starts
 * from fresh objects with the Light's defaults.
 */
using Varwin.Types.VPointLight_839a013d495745578bd0763291da6f68;
using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class SyncTests
    {
        private readonly VPointLightWrapper _server = Host.Load("server");
        private readonly VPointLightWrapper _client = Host.Load("client");

        private Light ClientLight => _client.VPointLight_16f73345.GetComponent<Light>();

        /// <summary>
        /// Mirrors one network tick: FixedUpdate runs on all of the server's components first, then
        /// its variables are copied to the client.
        /// </summary>
        private void FixedUpdateAndSend()
        {
            _server.NetworkVPointLight_0.gameObject.SendMessage("FixedUpdate");
            _server.NetworkVPointLight_0.SendVariablesTo(_client.NetworkVPointLight_0);
        }

        [Fact]
        public void ServerSettingsReachTheClientOnSpawnAndOnChange()
        {
            _server.IntensityBlockly = 3;
            Host.Spawn(_server, true);
            _server.NetworkVPointLight_0.SendVariablesTo(_client.NetworkVPointLight_0);
            Host.Spawn(_client, false);
            Assert.Equal(3f, ClientLight.intensity);

            _server.RangeBlockly = 20;
            _server.ColorBlockly = new Color(0f, 0f, 1f, 1f);
            FixedUpdateAndSend();

            Assert.Equal((20f, new Color(0f, 0f, 1f, 1f)), (ClientLight.range, ClientLight.color));
        }

        [Fact]
        public void FloatChangeOfAThousandthOrLessIsNotPublished()
        {
            Host.Spawn(_server, true);
            _server.RangeBlockly = 10.0009f;
            FixedUpdateAndSend();

            // 10.0009 is 0.0009 away from the default 10, so the network variable keeps 10.
            Assert.Equal(10f, _server.NetworkVPointLight_0.RangeBlockly.Value);
        }

        [Fact]
        public void DespawnedClientNoLongerAppliesValues()
        {
            Host.Spawn(_server, true);
            _server.NetworkVPointLight_0.SendVariablesTo(_client.NetworkVPointLight_0);
            Host.Spawn(_client, false);
            _client.NetworkVPointLight_0.OnNetworkDespawn();
            _server.RangeBlockly = 20;
            FixedUpdateAndSend();

            // The range stays at the Light's default of 10 even though the server sent 20.
            Assert.Equal(10f, ClientLight.range);
        }
    }
}

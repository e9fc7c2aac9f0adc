/*
 * These tests share one gateway through the xUnit "Gateway" collection fixture and reach its
 * services by appending "/system", "/sms" or "/mms" to its Url. They check the license text, the
 * running-process report, the refusal of a wrong password on two services, and that https
 * addresses fail on the wire.
 */
using System.ServiceModel;
using Xunit;

namespace OpenMas.Tests
{
    /// <summary>
    /// The SystemService jobs, the gateway's refusal of a wrong password, and https addresses.
    /// </summary>
    [Collection("Gateway")]
    public class SystemServiceTests
    {
        private GatewayFixture gateway;

        /// <summary>
        /// xUnit injects the collection's single fixture instance, so every test here uses the same
        /// running gateway.
        /// </summary>
        public SystemServiceTests(GatewayFixture gateway)
        {
            this.gateway = gateway;
        }

        [Fact]
        public void GetLicenseInfoNamesTheApplication()
        {
            Assert.Contains(GatewayFixture.ApplicationId, new SystemService(gateway.Url + "/system").GetLicenseInfo());
        }

        [Fact]
        public void GetSystemServiceReportsTheRunningProcess()
        {
            SystemServiceInfo[] services = new SystemService(gateway.Url + "/system").GetSystemService(GatewayFixture.ApplicationId, GatewayFixture.Password);
            // Exactly one entry is expected for the application, and the lines below inspect only
            // that entry.
            Assert.Single(services);
            Assert.False(string.IsNullOrEmpty(services[0].ServerName));
            Assert.True(services[0].MemorySize > 0);
            Assert.NotEmpty(services[0].ServiceThreads);
            Assert.False(string.IsNullOrEmpty(services[0].ServiceThreads[0].ThreadName));
        }

        [Fact]
        public void AWrongPasswordIsRefused()
        {
            // Assert.Throws matches the exact type, so a FaultException subclass would fail this
            // check.
            FaultException fault = Assert.Throws<FaultException>(() => new Sms(gateway.Url + "/sms").SendMessage(new string[] { "13800000000" }, "hello", "01", GatewayFixture.ApplicationId, "wrong"));
            // Beyond the fault type, the message text must name the password as the cause.
            Assert.Contains("password", fault.Message);
            Assert.Throws<FaultException>(() => new SystemService(gateway.Url + "/system").GetSystemService(GatewayFixture.ApplicationId, "wrong"));
        }

        [Fact]
        public void AnHttpsAddressIsAskedOverTls()
        {
            // The stand-in speaks plain http, so a TLS handshake with it fails on the wire.
            string https = gateway.Url.Replace("http://", "https://");
            // ThrowsAny accepts CommunicationException or any type derived from it, so whichever
            // derived type the failed handshake raises still passes.
            Assert.ThrowsAny<CommunicationException>(() => new Sms(https + "/sms").SendMessage(new string[] { "13800000000" }, "hello", "01", GatewayFixture.ApplicationId, GatewayFixture.Password));
            Assert.ThrowsAny<CommunicationException>(() => new Mms(https + "/mms").GetMessage("1"));
            Assert.ThrowsAny<CommunicationException>(() => new SystemService(https + "/system").GetLicenseInfo());
        }
    }
}

using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Hosting;
using Xunit;

namespace OpenMas.Tests
{
    /// <summary>
    /// Starts the stand-in gateway on a free port of 127.0.0.1 for the tests of the collection.
    /// </summary>
    public class GatewayFixture : IDisposable
    {
        public const string ApplicationId = "demo";

        public const string Password = "secret";

        private WebApplication gateway;

        private string url;

        public GatewayFixture()
        {
            gateway = OpenMas.Gateway.Program.Build(new string[] { "--urls", "http://127.0.0.1:0", "--ApplicationId", ApplicationId, "--Password", Password, "--Logging:LogLevel:Default", "Warning" });
            gateway.Start();
            url = gateway.Urls.First();
        }

        /// <summary>
        /// The gateway's base address, without a trailing slash.
        /// </summary>
        public string Url
        {
            get
            {
                return url;
            }
        }

        public void Dispose()
        {
            gateway.StopAsync().Wait();
        }
    }

    [CollectionDefinition("Gateway")]
    public class GatewayCollection : ICollectionFixture<GatewayFixture>
    {
    }
}

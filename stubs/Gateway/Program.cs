// A stand-in for the real messaging gateway, which can't be had here. It serves ISms, IMms and
// ISystemService of src/ServiceContracts.cs over SOAP, keeping everything in memory.
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using SoapCore;

namespace OpenMas.Gateway
{
    /// <summary>
    /// Starts the stand-in where --urls says, for the application named by the ApplicationId and
    /// Password settings.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            Build(args).Run();
        }

        /// <summary>
        /// Builds the stand-in without starting it, so that a test can host it in its own process.
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
            Credentials credentials = new Credentials(builder.Configuration["ApplicationId"], builder.Configuration["Password"]);
            builder.Services.AddSoapCore();
            builder.Services.AddSingleton(credentials);
            builder.Services.AddSingleton<ISms, SmsService>();
            builder.Services.AddSingleton<IMms, MmsService>();
            builder.Services.AddSingleton<ISystemService, SystemServiceHost>();
            WebApplication app = builder.Build();
            IApplicationBuilder pipeline = app;
            pipeline.UseSoapEndpoint<ISms>("/sms", new SoapEncoderOptions(), SoapSerializer.DataContractSerializer);
            pipeline.UseSoapEndpoint<IMms>("/mms", new SoapEncoderOptions(), SoapSerializer.DataContractSerializer);
            pipeline.UseSoapEndpoint<ISystemService>("/system", new SoapEncoderOptions(), SoapSerializer.DataContractSerializer);
            return app;
        }
    }
}

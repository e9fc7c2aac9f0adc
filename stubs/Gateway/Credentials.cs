// A stand-in for the real messaging gateway: the one application it serves.
using System.ServiceModel;

namespace OpenMas.Gateway
{
    /// <summary>
    /// The application id and password that the stand-in takes, from its settings.
    /// </summary>
    public class Credentials
    {
        private string applicationId;

        private string password;

        public Credentials(string applicationId, string password)
        {
            this.applicationId = applicationId;
            this.password = password;
        }

        public string ApplicationId
        {
            get
            {
                return applicationId;
            }
        }

        /// <summary>
        /// Refuses, with a SOAP fault, a pair that does not match the settings.
        /// </summary>
        public void Check(string applicationId, string password)
        {
            if (this.applicationId == null || applicationId != this.applicationId || password != this.password)
            {
                throw new FaultException("Unknown application id or wrong password: " + applicationId);
            }
        }
    }
}

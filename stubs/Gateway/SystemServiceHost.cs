// A stand-in for the real messaging gateway: its licence text and the status of its own process.
using System;
using System.Diagnostics;
using System.Globalization;

namespace OpenMas.Gateway
{
    /// <summary>
    /// Reports on the stand-in itself; it holds no licence.
    /// </summary>
    public class SystemServiceHost : ISystemService
    {
        private Credentials credentials;

        public SystemServiceHost(Credentials credentials)
        {
            this.credentials = credentials;
        }

        public string GetLicenseInfo()
        {
            return "Stand-in gateway serving the application " + credentials.ApplicationId + "; it holds no licence.";
        }

        public SystemServiceInfo[] GetSystemService(string applicationId, string password)
        {
            credentials.Check(applicationId, password);
            using (Process process = Process.GetCurrentProcess())
            {
                SystemServiceInfo info = new SystemServiceInfo();
                info.ServiceName = process.ProcessName;
                info.ServerName = Environment.MachineName;
                info.CreateTime = process.StartTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                info.MemorySize = process.WorkingSet64;
                info.TotalCpuTime = (long)process.TotalProcessorTime.TotalMilliseconds;
                double runMilliseconds = Math.Max(1, (DateTime.Now - process.StartTime).TotalMilliseconds);
                info.CpuPercent = (int)(100 * info.TotalCpuTime / runMilliseconds / Environment.ProcessorCount);
                info.ServiceThreads = new ThreadEntity[process.Threads.Count];
                for (int i = 0; i < info.ServiceThreads.Length; i++)
                {
                    ThreadEntity thread = new ThreadEntity();
                    thread.ThreadName = process.Threads[i].Id.ToString(CultureInfo.InvariantCulture);
                    thread.IsRunning = process.Threads[i].ThreadState == ThreadState.Running;
                    info.ServiceThreads[i] = thread;
                }
                return new SystemServiceInfo[] { info };
            }
        }
    }
}

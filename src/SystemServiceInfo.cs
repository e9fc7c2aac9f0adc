/*
 * Describes one running service as GetSystemService reports it: server and service names, CPU
 * figures, memory size, creation time and its threads. All properties are plain get and set with
 * no checks.
 */
using System;

namespace OpenMas
{
    [Serializable]
    public class SystemServiceInfo
    {
        private int _cpuPercent;
        /// <summary>
        /// Kept as text, not DateTime, so no parsing or time zone is applied here.
        /// </summary>
        private string _createTime;
        private long _memorySize;
        private string _serverName;

        private string _serviceName;

        /// <summary>
        /// Null until set, not an empty array.
        /// </summary>
        private ThreadEntity[] _serviceThreads;

        private long _totalCpuTime;

        public int CpuPercent
        {
            get { return _cpuPercent; }
            set { _cpuPercent = value; }
        }

        public string CreateTime
        {
            get { return _createTime; }
            set { _createTime = value; }
        }

        public long MemorySize
        {
            get { return _memorySize; }
            set { _memorySize = value; }
        }

        public string ServerName
        {
            get { return _serverName; }
            set { _serverName= value; }
        }

        public string ServiceName
        {
            get { return _serviceName; }
            set { _serviceName = value; }
        }

        public ThreadEntity[] ServiceThreads
        {
            get { return _serviceThreads; }
            set { _serviceThreads = value; }
        }

        public long TotalCpuTime
        {
            get { return _totalCpuTime; }
            set { _totalCpuTime = value; }

        }
    }
}

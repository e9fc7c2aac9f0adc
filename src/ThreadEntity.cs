/*
 * Names one thread of a service and whether it is running, as listed in
 * SystemServiceInfo.ServiceThreads.
 */
using System;

namespace OpenMas
{
     [Serializable]
    public class ThreadEntity
    {
        private bool _isRunning;

        private string _threadName;

        public bool IsRunning
        {
            get { return _isRunning; }
            set { _isRunning = value; }
        }

        public string ThreadName
        {
            get { return _threadName; }
            set { _threadName = value; }
        }
    }
}

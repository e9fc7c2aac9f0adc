// A stand-in for the real messaging gateway: what its text and multimedia services share.
using System;

namespace OpenMas.Gateway
{
    /// <summary>
    /// Keeps one kind of message and its reminder tasks in memory, a task as the message it sends,
    /// for the application of the settings. Nothing is delivered.
    /// </summary>
    public abstract class MessageService<T>
    {
        private Credentials credentials;

        private Store<T> messages = new Store<T>("message");

        private Store<T> tasks = new Store<T>("task");

        protected MessageService(Credentials credentials)
        {
            this.credentials = credentials;
        }

        protected Store<T> Messages
        {
            get
            {
                return messages;
            }
        }

        protected Store<T> Tasks
        {
            get
            {
                return tasks;
            }
        }

        public T GetMessage(string messageId)
        {
            return messages.Get(messageId);
        }

        public void RemoveTask(string taskId)
        {
            tasks.Remove(taskId);
        }

        /// <summary>
        /// Refuses a wrong application id or password, else keeps what create makes in store.
        /// </summary>
        protected string Keep(Store<T> store, string applicationId, string password, Func<string, T> create)
        {
            credentials.Check(applicationId, password);
            return store.Add(create);
        }
    }
}

// A stand-in for the real messaging gateway: its in-memory store of messages and tasks.
using System;
using System.Collections.Concurrent;
using System.ServiceModel;

namespace OpenMas.Gateway
{
    /// <summary>
    /// Keeps items under new ids. An unknown id is a SOAP fault.
    /// </summary>
    public class Store<T>
    {
        private ConcurrentDictionary<string, T> items = new ConcurrentDictionary<string, T>();

        private string kind;

        public Store(string kind)
        {
            this.kind = kind;
        }

        /// <summary>
        /// Makes the item under a new id with create, keeps it and returns the id.
        /// </summary>
        public string Add(Func<string, T> create)
        {
            string id = Guid.NewGuid().ToString("N");
            items[id] = create(id);
            return id;
        }

        public T Get(string id)
        {
            T item;
            if (id == null || !items.TryGetValue(id, out item))
            {
                throw new FaultException("Unknown " + kind + " id: " + id);
            }
            return item;
        }

        public void Remove(string id)
        {
            T item;
            if (id == null || !items.TryRemove(id, out item))
            {
                throw new FaultException("Unknown " + kind + " id: " + id);
            }
        }
    }
}

using System.Collections.Generic;

namespace ASCOM.PerseusServer
{
    /// <summary>
    /// The clients connected to one driver of the server, by their unique ids. The hardware
    /// behind the driver stays connected while any client remains.
    /// </summary>
    public class Hub
    {
        private readonly HashSet<string> clients = new HashSet<string>();
        private readonly string name;

        public Hub(string name)
        {
            this.name = name;
        }

        public void AddClient(string uniqueId)
        {
            lock (clients)
                clients.Add(uniqueId);
            Jalrobex.EventLogger.LogInfo(name + " hub: client " + uniqueId + " connected");
        }

        public void RemoveClient(string uniqueId)
        {
            lock (clients)
                clients.Remove(uniqueId);
            Jalrobex.EventLogger.LogInfo(name + " hub: client " + uniqueId + " disconnected");
        }

        public bool IsClientConnected(string uniqueId)
        {
            lock (clients)
                return clients.Contains(uniqueId);
        }

        public bool aClientIsStillConnected
        {
            get
            {
                lock (clients)
                    return clients.Count > 0;
            }
        }
    }
}

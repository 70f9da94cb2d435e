// Stand-in for the Windows Network List Manager's NETWORKLIST interop (no COM here): it keeps its
// networks in memory, an empty list to start with, and reads nothing from the machine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace NETWORKLIST
{
    public enum NLM_ENUM_NETWORK { NLM_ENUM_NETWORK_CONNECTED = 1 }

    public enum NLM_NETWORK_CATEGORY { NLM_NETWORK_CATEGORY_PUBLIC, NLM_NETWORK_CATEGORY_PRIVATE }

    public interface INetworkConnection { Guid GetAdapterId(); }

    public interface IEnumNetworkConnections : IEnumerable<INetworkConnection> { }

    public interface INetwork
    {
        string GetName();
        IEnumNetworkConnections GetNetworkConnections();
        void SetCategory(NLM_NETWORK_CATEGORY category);
    }

    // A network with one connection, on the adapter it holds.
    public class Network : INetwork, INetworkConnection
    {
        public string Name;
        public bool Connected;
        public NLM_NETWORK_CATEGORY Category;
        public Guid AdapterId;

        public string GetName() => Name;
        public Guid GetAdapterId() => AdapterId;
        public IEnumNetworkConnections GetNetworkConnections() => new Connections { this };
        public void SetCategory(NLM_NETWORK_CATEGORY category) => Category = category;
    }

    public class Connections : List<INetworkConnection>, IEnumNetworkConnections { }

    public class NetworkListManagerClass
    {
        public static readonly List<Network> Networks = new List<Network>();

        // NLM_ENUM_NETWORK_CONNECTED, the only flag, lists the connected networks.
        public IEnumerable<INetwork> GetNetworks(NLM_ENUM_NETWORK flags) => Networks.Where(n => n.Connected);
    }
}

/*
 * Finds the first network adapter whose description contains a fixed text, then walks the
 * connected networks reported by the Network List Manager and sets the category of each network
 * that has a connection on that adapter to private. The exit code comes from that search: 0 once a
 * category was set, or 1 when no adapter matched, no network matched, or setting a category threw.
 */
using System;
using System.Net.NetworkInformation;

namespace SetPrivNet
{
    class Program
    {

        internal class NetworkListItem
        {
            private string _name;
            private NETWORKLIST.INetwork _network;

            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }
            public NETWORKLIST.INetwork Network
            {
                get { return _network; }
                set { _network = value; }
            }

            public NetworkListItem(string name, NETWORKLIST.INetwork network)
            {
                Name = name;
                Network = network;
            }
        }


        static NETWORKLIST.NetworkListManagerClass _networkListManager;

       
        public static int SetPrivate()
        {
            bool found;
            // Stays empty when no adapter matches, and the length check below turns that into exit
            // code 1.
            string s_Id="";
            System.Net.NetworkInformation.NetworkInterface[] Nic;

            Nic = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();

            foreach (System.Net.NetworkInformation.NetworkInterface nwc in Nic)
            {
                if (nwc.Description.Contains("Garbenix FunAccess"))
                {
                    s_Id = nwc.Id;
                    // Uppercased so the later comparison with the connection's adapter GUID text
                    // ignores letter case.
                    s_Id = s_Id.ToUpper();
                    break;
                }
            }

             _networkListManager  = new NETWORKLIST.NetworkListManagerClass();

            string connectionAdapterId;
             found = false;

             if(s_Id.Length<=0)
             {
                 return 1;
             }

             foreach (NETWORKLIST.INetwork network in _networkListManager.GetNetworks(NETWORKLIST.NLM_ENUM_NETWORK.NLM_ENUM_NETWORK_CONNECTED))
             {
                 network.GetName();

                 NETWORKLIST.IEnumNetworkConnections connections = network.GetNetworkConnections();

                 foreach (NETWORKLIST.INetworkConnection connection in connections)
                 {
                     connectionAdapterId = connection.GetAdapterId().ToString();
                     connectionAdapterId = connectionAdapterId.ToUpper();
                     // Containment is tested in both directions, so the two ids still match when
                     // one is the other with extra characters around it, such as braces around the
                     // same GUID.
                     if (connectionAdapterId.Contains(s_Id) || s_Id.Contains(connectionAdapterId))
             {
                         if (network != null )
                     {
                       
                             try
                             {
                                 network.SetCategory(NETWORKLIST.NLM_NETWORK_CATEGORY.NLM_NETWORK_CATEGORY_PRIVATE);
                                 found = true;
                                 // Leaves only the connection loop; the outer loop still visits
                                 // the remaining connected networks.
                                 break;
                             }
                             catch
                             {
                                 // One failed SetCategory ends the run with 1, even if an earlier
                                 // network was already set to private.
                                 Console.WriteLine("SetCategory Failed");
                                 return 1;
                             }
                        
                     }

                 }
             }
              }

             if (found)
                 return 0;

             return 1;
        }





        /// <summary>
        /// SetPrivate's result is passed straight out as the process exit code.
        /// </summary>
        static int Main(string[] args)
        {
            return SetPrivate();

        }
    }
}

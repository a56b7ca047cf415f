/*
 * Looks for the first network interface that is up and of wireless 802.11 type, prints its first
 * IPv4 unicast address and waits for Enter; when no such interface exists it prints a message and
 * waits instead.
 */
using System;
using System.Net.NetworkInformation;
using System.Linq;

namespace ConsoleApp_ToGrabIPAddress
{
    class Program
    {
        static void Main(string[] args)
        {
            NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
            // FirstOrDefault yields null when nothing matches, and only the first matching adapter
            // in enumeration order is examined, even when several are up.
            NetworkInterface wifiAdapter = networkInterfaces.FirstOrDefault(ni =>
                ni.OperationalStatus == OperationalStatus.Up &&
                ni.NetworkInterfaceType == NetworkInterfaceType.Wireless80211);

            if (wifiAdapter != null)
            {
                IPInterfaceProperties ipProperties = wifiAdapter.GetIPProperties();
                if (ipProperties != null)
                {
                    UnicastIPAddressInformationCollection unicastAddresses = ipProperties.UnicastAddresses;
                    foreach (UnicastIPAddressInformation ip in unicastAddresses)
                    {
                        // InterNetwork means IPv4, so IPv6 entries are skipped; an adapter with
                        // only IPv6 addresses prints nothing and the program ends without waiting.
                        if (ip.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        {
                            Console.WriteLine($"IP Address: {ip.Address}");
                            // Keeps the console open until Enter is pressed.
                            Console.ReadLine();
                            break; // We found the first IP address, so break out of the loop.
                        }
                    }
                }
            }
            else
            {
                Console.WriteLine("No active network interface found.");
                Console.ReadLine();
            }
        }
    }
}

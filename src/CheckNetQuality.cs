using System.Net.NetworkInformation;

/// <summary>
/// Network checks the scripts make before they connect: whether the machine is on a network, and
/// how long the quickest of some hosts takes to answer a ping.
/// </summary>
public class CheckNetQuality
{
    const int PingTimeout = 1000;

    public static bool CheckServeStatus()
    {
        return NetworkInterface.GetIsNetworkAvailable();
    }

    /// <summary>
    /// value is the quickest round trip in milliseconds, or -1 when no host answered.
    /// </summary>
    public static bool MyPing(string[] hosts, out int value)
    {
        value = -1;
        using (Ping ping = new Ping())
        {
            foreach (string host in hosts)
            {
                try
                {
                    PingReply reply = ping.Send(host, PingTimeout);
                    if (reply.Status == IPStatus.Success && (value < 0 || reply.RoundtripTime < value))
                        value = (int)reply.RoundtripTime;
                }
                catch (PingException)
                {
                }
            }
        }
        return value >= 0;
    }
}

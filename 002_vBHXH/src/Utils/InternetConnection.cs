using System;
using System.Configuration;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using vBHXH;

namespace vBHXH.Utils
{
    /// <summary>
    /// Reports whether the machine appears to be online.
    /// </summary>
    class InternetConnection
    {
        [DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
        private static extern bool InternetGetConnectedState(out int description, int reservedValue);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsConnectedToInternet()
        {
            int desc;
            // The local WinINet check is tried first, and the network request runs only when it
            // reports no connection or WinINet is not there (Mono).
            try
            {
                if (InternetGetConnectedState(out desc, 0))
                    return true;
            }
            catch (DllNotFoundException)
            {
            }
            return CheckForInternetConnection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckForInternetConnection()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    // The address to try is the ConnectivityCheck setting where there is one.
                    using (client.OpenRead(ConfigurationManager.AppSettings["ConnectivityCheck"] ?? "https://connectivity-check.example/"))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }
    }
}

/*
 * Wraps ServicesClient.Process so that each call can carry a gateway token. The auth config is
 * read from disk on every call. When Enabled is set, a JWT for the user, service and function is
 * created and passed as the first argument; otherwise an empty string is passed. outputVal is
 * forwarded by ref, so the caller sees whatever the client writes into it.
 */
using System;
using vBHXH.Models;
using vBHXH.Utils;
using Newtonsoft.Json;
using System.IO;

namespace vBHXH.ServiceReference
{
    public static class GatewayProcessHelper
    {
        /// <summary>
        /// Throws on a null client. Any exception from token creation propagates before the remote
        /// call is made.
        /// </summary>
        public static string Process(ServicesClient client, string userId, string password, string serviceId, string functionCode, string inputParams, byte[] fileAttachment, ref object[] outputVal)
        {
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }

            var gatewayAuthConfig = LoadGatewayAuthConfig();
            var authorizationToken = string.Empty;

            if (gatewayAuthConfig.Enabled)
            {
                authorizationToken = GatewayJwtTokenProvider.Create(gatewayAuthConfig, userId, serviceId, functionCode);
            }

            return client.Process(authorizationToken, userId, password, serviceId, functionCode, inputParams, fileAttachment, ref outputVal);
        }

        private static GatewayAuthConfig LoadGatewayAuthConfig()
        {
            var configPath = GetGatewayAuthConfigPath();
            if (!File.Exists(configPath))
            {
                // A missing file yields a default-constructed config rather than an error.
                return new GatewayAuthConfig();
            }

            var configContent = File.ReadAllText(configPath);
            // JSON content of "null" deserializes to null and falls back to a default config.
            // Malformed JSON throws.
            return JsonConvert.DeserializeObject<GatewayAuthConfig>(configContent) ?? new GatewayAuthConfig();
        }

        private static string GetGatewayAuthConfigPath()
        {
            // Tries the path as given, which resolves against the working directory, then under
            // the application base directory. If neither exists, it returns the raw value, which
            // the File.Exists check in LoadGatewayAuthConfig then rejects.
            if (File.Exists(CONST.GatewayAuthConfig))
            {
                return CONST.GatewayAuthConfig;
            }

            var baseDirectoryPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CONST.GatewayAuthConfig);
            if (File.Exists(baseDirectoryPath))
            {
                return baseDirectoryPath;
            }

            return CONST.GatewayAuthConfig;
        }
    }
}

/*
 * Builds a compact JWT signed with HMAC-SHA256. The header and the claims are each serialized to
 * JSON, UTF-8 encoded and base64url-encoded, then joined with a dot. That string is signed with
 * the secret from CONST, and the encoded signature is appended as the third segment. The helpers
 * hold no state, so concurrent calls need no coordination.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using vBHXH.Models;
using vBHXH.Utils;

namespace vBHXH.ServiceReference
{
    public static class GatewayJwtTokenProvider
    {
        /// <summary>
        /// Throws if config is null or if ClientId or the shared secret is empty. The returned
        /// string is "header.payload.signature".
        /// </summary>
        public static string Create(GatewayAuthConfig config, string userId, string serviceId, string functionCode)
        {
            if (config == null)
            {
                throw new ArgumentNullException("config");
            }

            if (string.IsNullOrEmpty(config.ClientId))
            {
                throw new InvalidOperationException("GatewayAuth.json thiu ClientId.");
            }

            if (string.IsNullOrEmpty(CONST.GatewayAuthSecret))
            {
                throw new InvalidOperationException("GatewayAuth.json ang bt xc thc nhng thiu GatewayAuthSecret.");
            }

            // iat and nbf share one value, so the token is valid at once. exp is that value plus
            // the lifetime.
            var issuedAt = GetUnixTimeSeconds();
            // Zero or negative lifetimes fall back to 300 seconds. For example, issuedAt 1000 with
            // lifetime 0 gives exp 1300.
            var lifetimeSeconds = config.TokenLifetimeSeconds > 0 ? config.TokenLifetimeSeconds : 300;
            var audience = string.IsNullOrEmpty(config.Audience) ? "GatewayProcess" : config.Audience;

            var headerJson = JsonConvert.SerializeObject(new Dictionary<string, object>
            {
                {"alg", "HS256"},
                {"typ", "JWT"}
            });

            // Null userId, serviceId or functionCode become empty strings, so all three claims are
            // always present. jti is a fresh GUID written as 32 hex digits, so repeated calls with
            // the same input still produce different tokens.
            var payloadJson = JsonConvert.SerializeObject(new Dictionary<string, object>
            {
                {"iss", config.ClientId},
                {"aud", audience},
                {"iat", issuedAt},
                {"nbf", issuedAt},
                {"exp", issuedAt + lifetimeSeconds},
                {"jti", Guid.NewGuid().ToString("N")},
                {"user_id", userId ?? string.Empty},
                {"service_id", serviceId ?? string.Empty},
                {"function_code", functionCode ?? string.Empty}
            });

            var encodedHeader = Base64UrlEncode(Encoding.UTF8.GetBytes(headerJson));
            var encodedPayload = Base64UrlEncode(Encoding.UTF8.GetBytes(payloadJson));
            // The signature covers these exact encoded bytes. Re-serializing the header or payload
            // after this point would invalidate it.
            var signingInput = encodedHeader + "." + encodedPayload;
            var signatureBytes = ComputeHmacSha256(signingInput, CONST.GatewayAuthSecret);
            var encodedSignature = Base64UrlEncode(signatureBytes);

            return signingInput + "." + encodedSignature;
        }

        private static long GetUnixTimeSeconds()
        {
            var epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // The cast drops fractional seconds instead of rounding.
            return (long)(DateTime.UtcNow - epoch).TotalSeconds;
        }

        private static byte[] ComputeHmacSha256(string value, string secret)
        {
            // The UTF-8 bytes of the secret form the HMAC key. The hasher is disposed after a
            // single hash.
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(secret)))
            {
                return hmac.ComputeHash(Encoding.UTF8.GetBytes(value));
            }
        }

        private static string Base64UrlEncode(byte[] bytes)
        {
            // Converts standard base64 to the URL-safe alphabet without padding. A 32-byte
            // signature gives 44 characters ending in one '=', which leaves 43 after trimming.
            return Convert.ToBase64String(bytes)
                .TrimEnd('=')
                .Replace('+', '-')
                .Replace('/', '_');
        }
    }
}

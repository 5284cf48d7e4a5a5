/*
 * Holds gateway authentication settings; the constructor presets Audience and a 300-second
 * TokenLifetimeSeconds, while Enabled starts false and ClientId null.
 */
namespace vBHXH.Models
{
    public class GatewayAuthConfig
    {
        public GatewayAuthConfig()
        {
            Audience = "vBHXHGateway";
            TokenLifetimeSeconds = 300;
        }

        public bool Enabled { get; set; }
        public string ClientId { get; set; }
        public string Audience { get; set; }
        public int TokenLifetimeSeconds { get; set; }
    }
}

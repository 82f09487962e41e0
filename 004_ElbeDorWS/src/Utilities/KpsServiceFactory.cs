/*
 * Obtains a security token from a WS-Trust 1.3 issuer with the configured username and password,
 * and keeps it in one shared instance so later callers reuse it until it expires. The token is
 * requested for the configured endpoint.
 */
using ElbeDor.WS.KPSPublic;
using Microsoft.IdentityModel.Protocols.WSTrust;
using System;
using System.IdentityModel.Tokens;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Security;
// .NET 4.5 added classes of these names to System.ServiceModel.Security; this code signs in
// through the WIF 3.5 ones.
using WSTrustChannel = Microsoft.IdentityModel.Protocols.WSTrust.WSTrustChannel;
using WSTrustChannelFactory = Microsoft.IdentityModel.Protocols.WSTrust.WSTrustChannelFactory;

namespace ElbeDor.WS.Utilities
{
    public class KpsServiceFactory
    {
        /// <summary>
        /// Created on the first read of Instance; later reads return the same object, so its cached
        /// token is shared.
        /// </summary>
        private static KpsServiceFactory instance = null;

        /// <summary>
        /// Cached issued token, null until CreateToken first succeeds.
        /// </summary>
        private SecurityToken _token;


        private KpsServiceFactory() { }

        public static KpsServiceFactory Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new KpsServiceFactory();
                }
                return instance;
            }
        }

        /// <summary>
        /// Get last created token.There is only one token object stored.Renew on expiration.
        /// </summary>
        /// <returns>Returns last created SecurityToken</returns>
        public SecurityToken CreateToken()
        {
            // A new token is requested when none is cached or its ValidTo is at or before the
            // current UTC time; otherwise the cached token is returned as is.
            if (_token == null || _token.ValidTo <= DateTime.Now.ToUniversalTime())
            {
                WSTrustChannelFactory channelFactory = new WSTrustChannelFactory(DorlezaBinding.DorlezaWsTrustBinding(), DorlezaBinding.DorlezaWsEndpointAddress());

                channelFactory.TrustVersion = TrustVersion.WSTrust13;
                channelFactory.Credentials.UserName.UserName = KpsConfiguration.Instance.Username;
                channelFactory.Credentials.UserName.Password = KpsConfiguration.Instance.Password;

                // Sets the process-wide protocol to TLS 1.2 before the channel sends anything.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                var channel = (WSTrustChannel)channelFactory.CreateChannel();

                var tokenType = "http://schemas.microsoft.com/idfx/requesttype/issue";

                // AppliesTo names the service the token is issued for.
                var request = new RequestSecurityToken(tokenType)
                {

                    AppliesTo = new EndpointAddress(KpsConfiguration.Instance.EndPoint)
                };

                RequestSecurityTokenResponse response;

                // If Issue throws, _token keeps its previous value; the response is not used
                // further.
                _token = channel.Issue(request, out response);
            }

            return _token;
        }

    }
}

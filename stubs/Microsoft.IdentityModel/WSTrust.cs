// Stand-in for Windows Identity Foundation 3.5 (Microsoft.IdentityModel.dll, not served by any
// package registry): the WS-Trust client members that 004_ElbeDorWS calls to sign in to the
// registry. The token issuer is a sign-in service, so it is not rebuilt: Issue hands back a token
// for the configured user name without a network call, and refuses an empty user name.
// ConfigureChannelFactory has nothing to set. CreateChannelWithIssuedToken (Mono has no
// ChannelFactory<T> member of that name) hands back a plain channel to the factory's address: its
// binding without the token security element, over HTTP where that address is http.
using System;
using System.IdentityModel.Tokens;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Security;

namespace Microsoft.IdentityModel.Protocols.WSTrust
{
    public static class ChannelFactoryOperations
    {
        public static void ConfigureChannelFactory<T>(this ChannelFactory<T> channelFactory)
        {
            if (channelFactory == null)
            {
                throw new ArgumentNullException("channelFactory");
            }
        }

        public static T CreateChannelWithIssuedToken<T>(this ChannelFactory<T> channelFactory, SecurityToken issuedToken)
        {
            if (issuedToken == null)
            {
                throw new ArgumentNullException("issuedToken");
            }
            EndpointAddress address = channelFactory.Endpoint.Address;
            CustomBinding binding = new CustomBinding();
            foreach (BindingElement element in new CustomBinding(channelFactory.Endpoint.Binding).Elements)
            {
                HttpsTransportBindingElement https = element as HttpsTransportBindingElement;
                if (element is SecurityBindingElement)
                {
                    continue;
                }
                if (https != null && address.Uri.Scheme == Uri.UriSchemeHttp)
                {
                    binding.Elements.Add(new HttpTransportBindingElement { MaxBufferPoolSize = https.MaxBufferPoolSize, MaxBufferSize = https.MaxBufferSize, MaxReceivedMessageSize = https.MaxReceivedMessageSize });
                }
                else
                {
                    binding.Elements.Add(element.Clone());
                }
            }
            return new ChannelFactory<T>(binding, address).CreateChannel();
        }
    }

    public class WSTrustChannelFactory
    {
        public WSTrustChannelFactory(Binding binding, EndpointAddress remoteAddress)
        {
            Binding = binding;
            RemoteAddress = remoteAddress;
            Credentials = new ClientCredentials();
        }

        public Binding Binding { get; private set; }

        public EndpointAddress RemoteAddress { get; private set; }

        public TrustVersion TrustVersion { get; set; }

        public ClientCredentials Credentials { get; private set; }

        public object CreateChannel()
        {
            return new WSTrustChannel(this);
        }
    }

    public class WSTrustChannel
    {
        private readonly WSTrustChannelFactory _factory;

        public WSTrustChannel(WSTrustChannelFactory factory)
        {
            _factory = factory;
        }

        public SecurityToken Issue(RequestSecurityToken rst, out RequestSecurityTokenResponse rstr)
        {
            string userName = _factory.Credentials.UserName.UserName;
            if (string.IsNullOrEmpty(userName))
            {
                throw new MessageSecurityException("The token issuer needs a user name.");
            }
            rstr = new RequestSecurityTokenResponse { AppliesTo = rst.AppliesTo };
            return new UserNameSecurityToken(userName, _factory.Credentials.UserName.Password);
        }
    }

    public class RequestSecurityToken
    {
        public RequestSecurityToken(string requestType)
        {
            RequestType = requestType;
        }

        public string RequestType { get; set; }

        public EndpointAddress AppliesTo { get; set; }
    }

    public class RequestSecurityTokenResponse
    {
        public EndpointAddress AppliesTo { get; set; }
    }
}

/*
 * Holds WCF client endpoint settings: a BasicHttpBinding with default settings, one SPN identity,
 * and an EndpointAddress that SetUrl builds from a Uri.
 */
using System;
using System.ServiceModel;

namespace BelmeRo.Lib.CIstek
{
    public class ServisIstekIslemUrl
    {
        private EndpointIdentity _endpointIdentity = EndpointIdentity.CreateSpnIdentity("host/app-ws.example");
        private System.ServiceModel.BasicHttpBinding _basicHttpBinding = new System.ServiceModel.BasicHttpBinding();
        private Uri _uri;
        private EndpointAddress _endpointAddress;

        /// <summary>
        /// Binds the Uri to the identity held at call time. Assigning EndpointIdentity or Uri later
        /// does not rebuild the address; only another SetUrl call does.
        /// </summary>
        public void SetUrl(Uri u)
        {
            _uri = u;
            _endpointAddress = new EndpointAddress(_uri, _endpointIdentity);
        }

        #region Property

        public System.ServiceModel.EndpointIdentity EndpointIdentity { get => _endpointIdentity; set => _endpointIdentity = value; }       
        public Uri Uri { get => _uri; set => _uri = value; }
        public BasicHttpBinding BasicHttpBinding { get => _basicHttpBinding; set => _basicHttpBinding = value; }
        public EndpointAddress EndpointAddress { get => _endpointAddress; set => _endpointAddress = value; }
        #endregion
    }
}

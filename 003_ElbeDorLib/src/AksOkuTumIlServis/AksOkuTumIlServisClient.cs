namespace ElbeDor.Lib.AksOkuTumIlServis
{
	using System.Diagnostics;
	using System.ServiceModel;
	using System.CodeDom.Compiler;

	[DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public class AksOkuTumIlServisClient : ClientBase<AksOkuTumIlServis>, AksOkuTumIlServis
	{
		
		public AksOkuTumIlServisClient()
		{
		}
		public AksOkuTumIlServisClient(string endpointConfigurationName) :
			base(endpointConfigurationName)
		{
		}
		public AksOkuTumIlServisClient(string endpointConfigurationName, string remoteAddress) :
			base(endpointConfigurationName, remoteAddress)
		{
		}
		public AksOkuTumIlServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
			base(endpointConfigurationName, remoteAddress)
		{
		}
		public AksOkuTumIlServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(binding, remoteAddress)
		{
		}
		public IlSonucu Listele(AksOkuTumIlSorguKriteri kriter)
		{
			return base.Channel.Listele(kriter);
		}
	}
}

namespace ElbeDor.Lib.AksOkuTumIleBagliIlceServis
{
	using System.Diagnostics;
	using System.ServiceModel;
	using System.CodeDom.Compiler;

	[DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public class AksOkuTumIleBagliIlceServisClient : ClientBase<AksOkuTumIleBagliIlceServis>, AksOkuTumIleBagliIlceServis
	{

		public AksOkuTumIleBagliIlceServisClient()
		{
		}
		public AksOkuTumIleBagliIlceServisClient(string endpointConfigurationName) :
			base(endpointConfigurationName)
		{
		}
		public AksOkuTumIleBagliIlceServisClient(string endpointConfigurationName, string remoteAddress) :
			base(endpointConfigurationName, remoteAddress)
		{
		}
		public AksOkuTumIleBagliIlceServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
			base(endpointConfigurationName, remoteAddress)
		{
		}
		public AksOkuTumIleBagliIlceServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(binding, remoteAddress)
		{
		}
		public IlceSonucu Listele(AksOkuTumIleBagliIlceSorguKriteri kriter)
		{
			return base.Channel.Listele(kriter);
		}
	}
}

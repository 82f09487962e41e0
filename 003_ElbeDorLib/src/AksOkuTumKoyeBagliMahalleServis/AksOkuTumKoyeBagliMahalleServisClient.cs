namespace ElbeDor.Lib.AksOkuTumKoyeBagliMahalleServis
{
	using System.Diagnostics;
	using System.ServiceModel;
	using System.CodeDom.Compiler;

	[DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public class AksOkuTumKoyeBagliMahalleServisClient : ClientBase<AksOkuTumKoyeBagliMahalleServis>, AksOkuTumKoyeBagliMahalleServis
	{
		public AksOkuTumKoyeBagliMahalleServisClient()
		{
		}
		public AksOkuTumKoyeBagliMahalleServisClient(string endpointConfigurationName) :
			base(endpointConfigurationName)
		{
		}
		public AksOkuTumKoyeBagliMahalleServisClient(string endpointConfigurationName, string remoteAddress) :
			base(endpointConfigurationName, remoteAddress)
		{
		}
		public AksOkuTumKoyeBagliMahalleServisClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
			base(endpointConfigurationName, remoteAddress)
		{
		}
		public AksOkuTumKoyeBagliMahalleServisClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(binding, remoteAddress)
		{
		}
		public MahalleSonucu Listele(AksOkuTumKoyeBagliMahalleSorguKriteri kriter)
		{ 
			return base.Channel.Listele(kriter);
		}
	}
}



namespace PcHostGui.Templates.Domain_Templates
{
	/// <summary>
	/// Base template for the settings that belong to a domain.
	/// </summary>
	public abstract class DomainSettingsTemplate : DeviceTemplate
	{
		public DomainSettingsTemplate(string name, DomainTemplate parent)
			: base(name, parent)
		{
		}

		public DomainSettingsTemplate()
		{
		}

		public DomainTemplate Domain
		{
			// The cast throws if Parent is not a DomainTemplate; a null Parent gives null.
			get { return (DomainTemplate)Parent; }
		}

		/// <summary>
		/// Settings report their parent domain as the first-class device.
		/// </summary>
		public override FirstClassDeviceTemplate FirstClassDevice
		{
			get
			{
				return Domain;
			}
		}
	}
}

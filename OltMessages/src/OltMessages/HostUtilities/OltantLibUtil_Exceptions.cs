using System;

namespace OltMessages.HostUtilities
{
	/// <summary>
	/// Exceptions relating to overall Oltant Host Application
	/// </summary>
	
	public class ProvisioningException : ApplicationException 
	{ 		
		/// <summary>
		/// Raised when an expected provisioning outcome is not seen, such as links not registering
		/// in time.
		/// </summary>
		public ProvisioningException(string s) : base(s) {}		
	}//class ProvisioningException
	/// <summary>
	/// Raised by the utility classes for lookups of links or entries not held.
	/// </summary>
	public class UtilityException : ApplicationException 
	{ 		
		public UtilityException(string s) : base(s) {}		
	}//class UtilityException
	public class ManagementException : ApplicationException 
	{ 		
		public ManagementException(string s) : base(s) {}		
	}//class ManagementException
	public class ManagerException : ApplicationException 
	{ 		
		public ManagerException(string s) : base(s) {}
	}//class ManagerException
}//namespace

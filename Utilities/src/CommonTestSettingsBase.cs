using Utilities;

namespace Utilities
{
	public class CommonTestSettingsBase : SettingsHolderBase
	{
		#region Fields
		/// <summary>
		/// The "default" file name to be read in/used where applicable
		/// </summary>
        protected string fileName = "NAMEME.testSetting";
		#endregion Fields

		#region Properties
		/// <summary>
		/// Gets the name of the settings file
		/// </summary>
		[TestSettingsSerialization(false)]
        public string Filename { get { return fileName; }}
		#endregion Properties

		#region Constructors
		/// <summary>
		/// Calls the parameterless base constructor, so fileName is not applied and
		/// SettingsFileName starts null.
		/// </summary>
		protected CommonTestSettingsBase()
		{
	
        }
		#endregion Constructors


        internal void Reload()
        {
            base.Reload();
        }
    }
}

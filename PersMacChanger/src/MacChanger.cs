using System;
using System.IO;
using System.Globalization;
using PersonalityEditor;

namespace PersMacChanger
{
	/// <summary>
	/// This class provides front end functionality for updating MAC addresses
	/// on a G200 amplifier.
	/// </summary>
	public class MacChanger
	{
		/// <summary>
		/// Null until SetProfile succeeds; Update, RxPers, Verify and CalCrc refuse to run while it
		/// is null.
		/// </summary>
		private PersTree _profile;
		/// <summary>
		/// Whole default TKF file as read from disk. Update and RxPers patch the MAC bytes into
		/// this array in place, so the last written addresses stay in it for later calls.
		/// </summary>
		private byte[] _defaultTkf;
		/// <summary>
		/// Null whenever no port is open; every method that talks to the device checks this first.
		/// </summary>
		private SerialPortCom _com;

		public MacChanger()
		{
			_profile = null;
			_defaultTkf = null;
			_com = null;
		}

		/// <summary>
		/// Connects to a com port over RS232.
		/// </summary>
		/// <param name="comPort">The COM port to connect to</param>
		/// <returns>An error string or null for success</returns>
		public string Connect(string comPort)
		{
			// Accepts "COM3", "com3" or "3". Only the first "com" is expected, but every
			// occurrence is removed, so the rest must be a plain decimal number.
			comPort = comPort.ToLower().Replace("com","").Trim();
			int com;

			try
			{
				com = int.Parse(comPort);
			}
			catch(Exception)
			{
				return "Could not parse COM port";
			}

			return Connect(com);
		}

		/// <summary>
		/// Connects to a com port over RS232.
		/// </summary>
		/// <param name="comNumber">The COM port to connect to</param>
		/// <returns>An error string or null for success</returns>
		public string Connect(int comNumber)
		{
			// An open port is closed before a new one is opened, so at most one port is held at a
			// time.
			if(_com != null && _com.Online)
			{
				_com.Close();
				_com = null;
			}

			try
			{
				_com = new SerialPortCom(comNumber);
				_com.Open();

				if(!_com.Online)
				{
					// Reaching Online == false is treated the same as an exception from Open, so
					// the caller gets one error message for both.
					throw new ApplicationException();
				}
			}
			catch(Exception)
			{
				// Cleared so later commands report "Must connect" rather than using a port that
				// failed to open.
				_com = null;
				return "Could not open COM port";
			}

			return null;
		}

		/// <summary>
		/// Disconnects from the com port. 
		/// </summary>
		/// <returns>An error string or null for success</returns>
		public string Disconnect()
		{
			if(_com != null && _com.Online)
			{
				_com.Close();
				_com = null;
			}
			else
			{
				return "Not connected";
			}

			return null;
		}

		/// <summary>
		/// Sets the profile file that is used to load the personality settings over the RS232.
		/// </summary>
		/// <param name="tkpPath">The profile path</param>
		/// <returns>An error string or null for success</returns>
		public string SetProfile(string tkpPath)
		{
			try 
			{
				_profile = PersTree.FromXml(tkpPath);
			}
			catch(Exception ex)
			{
				_profile = null;
				return "Could not open profile: " + ex.Message;
			}

			return null;
		}

		/// <summary>
		/// Sets the TKF file that is loaded onto the G200 when the personality is written
		/// </summary>
		/// <param name="tkfPath">The TKF file</param>
		/// <returns>An error string or null for success</returns>
		public string SetDefault(string tkfPath)
		{
			// The profile must exist because the TKF bytes are pushed into it right away. Loading
			// a new profile later leaves _defaultTkf in place, and that profile does not get these
			// bytes until the next Update or RxPers.
			if(_profile == null)
			{
				return "Must load profile first";
			}

			FileStream tkf = null;

			try
			{
				tkf = new FileStream(tkfPath, FileMode.Open, FileAccess.Read);
				_defaultTkf = new byte[tkf.Length];
				// A single Read call is assumed to fill the whole array. Files of 2 GB or more
				// cannot be held in one byte array.
				tkf.Read(_defaultTkf, 0, (int)tkf.Length);
				// If this throws, _defaultTkf is cleared, but the profile may already hold part of
				// the new data.
				_profile.SetBytesWithTkf(_defaultTkf);
			}
			catch(Exception ex)
			{
				_defaultTkf = null;
				return "Could not open default TKF: " + ex.Message;
			}
			finally
			{
				if(tkf != null)
					tkf.Close();
			}

			return null;
		}

		/// <summary>
		/// This function writes the both EPON MAC address and the user MAC to the
		/// same value. This function uses wf.
		/// </summary>
		/// <param name="macAddrStr">A MAC address colon delimited</param>
		/// <returns>An error string or null for success</returns>
		public string Update(string macAddrStr)
		{
			return Update(macAddrStr, macAddrStr);
		}

		/// <summary>
		/// This function writes the EPON MAC and User Defined MAC to RAM using
		/// the wf command. Writing a corrupt or invalid MAC address to RAM can
		/// halt the G200's boot process!
		/// </summary>
		/// <param name="eponMac">The EPON MAC</param>
		/// <param name="userMac">The user defined MAC</param>
		/// <returns>An error string or null for success</returns>
		public string Update(string eponMac, string userMac)
		{
			if(_com == null)
			{
				return "Must connect to COM port first";
			}
			else if(_profile == null)
			{
				return "Must load profile first";
			}
			else if(_defaultTkf == null)
			{
				return "Must load default TKF first";
			}

			// ulong.MaxValue is the parse-failure sentinel, so the address FF:FF:FF:FF:FF:FF
			// cannot be used here.
			ulong epon = ParseMac(eponMac);
			if(epon == ulong.MaxValue)
			{
				return "Could not parse EPON MAC address";
			}

			ulong user = ParseMac(userMac);
			if(user == ulong.MaxValue)
			{
				return "Could not parse user MAC address";
			}

			// The EPON MAC is stored at file offset 87 and the user MAC at 93. Each one takes 6
			// bytes, so they sit next to each other, and the file must be at least 99 bytes long.
			InsertMac(_defaultTkf, SerialOperations.EponMacOffset, epon);
			InsertMac(_defaultTkf, SerialOperations.UserMacOffset, user);
			// The profile is refreshed from the patched bytes before the serial send, so the
			// profile and the file image agree.
			_profile.SetBytesWithTkf(_defaultTkf);

			SerialOperations operations = new SerialOperations(_com, _profile);
			// Only the two addresses are written. The device keeps them in RAM until Reset commits
			// them.
			string error = operations.QuickSendMacAddresses(epon, user);

			if(error != null)
			{
				return "Error writing MAC addresses: " + error;
			}

			return null;
		}

		/// <summary>
		/// Updates the EPON MAC address and the user mac address to the same value 
		/// using rxpers.
		/// </summary>
		public string RxPers(string macAddrStr)
		{
			return RxPers(macAddrStr, macAddrStr);
		}

		/// <summary>
		/// Updates the EPON MAC address and the user MAC address using rxpers command
		/// </summary>
		public string RxPers(string eponMac, string userMac)
		{
			if(_com == null)
			{
				return "Must connect to COM port first";
			}
			else if(_profile == null)
			{
				return "Must load profile first";
			}
			else if(_defaultTkf == null)
			{
				return "Must load default TKF first";
			}

			ulong epon = ParseMac(eponMac);
			if(epon == ulong.MaxValue)
			{
				return "Could not parse EPON MAC address";
			}

			ulong user = ParseMac(userMac);
			if(user == ulong.MaxValue)
			{
				return "Could not parse user MAC address";
			}

			// Same file offsets as Update. The difference is that the whole personality is sent
			// rather than just the addresses.
			InsertMac(_defaultTkf, SerialOperations.EponMacOffset, epon);
			InsertMac(_defaultTkf, SerialOperations.UserMacOffset, user);
			_profile.SetBytesWithTkf(_defaultTkf);

			SerialOperations operations = new SerialOperations(_com, _profile);
			string line;
			// The response line is received but not used.
			string error = operations.SendPersonality(out line);

			if(error != null)
			{
				return "Error sending personality: " + error;
			}

			return null;
		}

		/// <summary>
		/// This function performs a warm reset of the G200. A warm reset is required after
		/// a call to Update(...) in order to commit the operation to EEPROM.
		/// </summary>
		/// <returns>An error string or null for success</returns>
		public string Reset()
		{
			if(_com == null)
			{
				return "Must connect to COM port first";
			}

			// A reset needs no profile, so it works even before SetProfile.
			SerialOperations operations = new SerialOperations(_com, null);
			string error = operations.WarmReset();

			if(error != null)
			{
				return "Error during warm reset: " + error;
			}

			return null;
		}

		/// <summary>
		/// This function verifies that both the EPON MAC and User MAC match the
		/// passed in argument.
		/// </summary>
		/// <returns>An error string or null for success</returns>
		public string Verify(string macAddrStr)
		{
			return Verify(macAddrStr, macAddrStr);
		}

		/// <summary>
		/// This function verifies that the EPON and user MAC match the 
		/// passed in arguments.
		/// </summary>
		/// <returns>An error string or null for success</returns>
		public string Verify(string eponMac, string userMac)
		{
			if(_com == null)
			{
				return "Must connect to COM port first";
			}
			else if(_profile == null)
			{
				return "Must load profile first";
			}

			// No TKF is needed here because the addresses are read back from the device.
			ulong epon = ParseMac(eponMac);
			if(epon == ulong.MaxValue)
			{
				return "Could not parse EPON MAC address";
			}

			ulong user = ParseMac(userMac);
			if(user == ulong.MaxValue)
			{
				return "Could not parse user MAC address";
			}

			SerialOperations operations = new SerialOperations(_com, _profile);
			string error = operations.QuickValidateMacAddresses(epon, user);

			if(error != null)
			{
				return "Error validating MAC addresses: " + error;
			}

			return null;
		}

		/// <summary>
		/// Wrapper function for update, reset, verify commands to write
		/// both EPON and User macs to the passed in value.
		/// </summary>
		/// <returns>An error string or null for success</returns>
		public string Send(string macAddrStr)
		{
			return Send(macAddrStr, macAddrStr);
		}

		/// <summary>
		/// Wrapper function for update, reset verify commands to write
		/// the passed in EPON and user mac values.
		/// </summary>
		/// <returns>An error string or null for success</returns>
		public string Send(string eponMac, string userMac)
		{
			// The order matters: the write goes to RAM, the reset commits it, and verify reads it
			// back. The first failure stops the chain, so the later steps never run.
			string error = Update(eponMac, userMac);
			if(error != null)
			{
				return error;
			}

			error = Reset();
			if(error != null)
			{
				return error;
			}

			error = Verify(eponMac, userMac);
			if(error != null)
			{
				return error;
			}

			return null;
		}

		/// <summary>
		/// Wrapper function for rxpers, reset, verify commands to write
		/// both EPON and User macs to the passed in value.
		/// </summary>
		/// <returns>An error string or null for success</returns>
		public string SendPers(string macAddrStr)
		{
			return SendPers(macAddrStr, macAddrStr);
		}

		/// <summary>
		/// Wrapper function for rxpers, reset verify commands to write
		/// the passed in EPON and user mac values.
		/// </summary>
		/// <returns>An error string or null for success</returns>
		public string SendPers(string eponMac, string userMac)
		{
			string error = RxPers(eponMac, userMac);
			if(error != null)
			{
				return error;
			}

			error = Reset();
			if(error != null)
			{
				return error;
			}

			error = Verify(eponMac, userMac);
			if(error != null)
			{
				return error;
			}

			return null;
		}

		/// <summary>
		/// Calculates the proper personality CRC to use as the tkf file by
		/// overriding the mac addresses. This function accesses the profile
		/// information and combines that data with the MAC given. It then
		/// calculates the Crc of the resulting information.
		/// </summary>
		/// <returns>The proper Crc or -1 if calculating fails</returns>
		public long CalCrc(string macAddrStr)
		{
			return CalCrc(macAddrStr, macAddrStr);
		}

		/// <summary>
		/// Calculates the proper personality CRC to use as the tkf file by
		/// overriding the mac addresses. This function accesses the profile
		/// information and combines that data with the EPON and User MAC given. 
		/// It then calculates the Crc of the resulting information.
		/// </summary>
		/// <returns>The proper Crc or -1 or less if calculating failed</returns>
		public long CalCrc(string eponMac, string userMac)
		{
			// Each failure has its own negative code (-1 to -4), so every valid CRC, which fits in
			// 32 bits, stays zero or above.
			if(_profile == null)
			{
				return -1;
			}
			else if(_defaultTkf == null)
			{
				return -2;
			}

			ulong epon = ParseMac(eponMac);
			if(epon == ulong.MaxValue)
			{
				return -3;
			}

			ulong user = ParseMac(userMac);
			if(user == ulong.MaxValue)
			{
				return -4;
			}

			// The first 16 bytes of the file are not covered by the CRC. The file must therefore
			// be longer than 16 bytes, or the array size is negative.
			byte[] buf = new byte[_defaultTkf.Length - Ixnedex.Utils.Internal.TkfHeader.Size];
			for(int i = 0; i < buf.Length; i++)
			{
				buf[i] = _defaultTkf[i+Ixnedex.Utils.Internal.TkfHeader.Size];
			}

			// These are offsets 87 and 93 with the 16-byte skip removed: 87 - 16 = 71 and 93 - 16
			// = 77. Only the copy is patched, so _defaultTkf is left unchanged.
			InsertMac(buf, 71, epon);
			InsertMac(buf, 77, user);

			return GenFunctions.GetCrc32(buf);
		}

		#region Private Helpers

		/// <summary>
		/// This helper function converts a string to a mac address numeric.
		/// </summary>
		/// <param name="macAddrStr">A mac address that is colon delimited</param>
		/// <returns>Ulong.MaxValue if parse fails</returns>
		private static ulong ParseMac(string macAddrStr)
		{
			// "00:11:22:33:44:55", "0x001122334455" and "001122334455" all give 0x001122334455.
			// Input longer than 16 hex digits, or with other characters, fails to parse.
			macAddrStr = macAddrStr.Replace(":","").Replace("0x","").Replace(" ","").Trim();

			try
			{
				return ulong.Parse(macAddrStr, NumberStyles.HexNumber);
			}
			catch(Exception)
			{
				return ulong.MaxValue;
			}
		}

		/// <summary>
		/// Inserts a mac address into a buffer at the given index.
		/// </summary>
		private static void InsertMac(byte[] buf, int idx, ulong macAddr)
		{
			// Writes the low 48 bits most significant byte first. For 0x001122334455 the bytes are
			// 00 11 22 33 44 55. Any bits above bit 47 are dropped silently.
			buf[idx] = (byte)((macAddr >> 40) & 0xff);
			buf[idx+1] = (byte)((macAddr >> 32) & 0xff);
			buf[idx+2] = (byte)((macAddr >> 24) & 0xff);
			buf[idx+3] = (byte)((macAddr >> 16) & 0xff);
			buf[idx+4] = (byte)((macAddr >> 8) & 0xff);
			buf[idx+5] = (byte)(macAddr & 0xff);
		}

		#endregion
	}
}

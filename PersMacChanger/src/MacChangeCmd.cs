/*
 * Runs a console prompt that reads one line at a time, splits it into non-empty trimmed words and
 * dispatches the first word, by full name or one-letter alias, to a single shared MacChanger. Each
 * MacChanger call returns null on success or an error string, which the loop prints after
 * "Error!". Because MacChanger keeps its port, profile and TKF between commands, the user must
 * connect, load a profile and then a default TKF before update, rxpers or send; verify needs only
 * the port and profile. The loop repeats until the exit command.
 */
using System;
using System.Collections;

namespace PersMacChanger
{
	public class MacChangeCmd
	{
		/// <summary>
		/// Static so the connection, profile and TKF loaded by earlier commands survive every pass
		/// of the loop.
		/// </summary>
		private static MacChanger _changer;

		public static int Main(string[] pArgs)
		{
			_changer = new MacChanger();
			bool exit = false;

			while(!exit)
			{
				Console.Write("cmd>");
				string error;

				// Split the command line up
				string[] split = Console.ReadLine().Split(' ');
				// Split(' ') leaves empty strings for repeated spaces, e.g. "u  aa:bb" gives "u",
				// "", "aa:bb"; dropping them keeps the MAC at args[1].
				ArrayList words = new ArrayList();
				foreach(string word in split)
				{
					if(word.Trim() != "")
						words.Add(word.Trim());
				}

				string[] args = (string[])words.ToArray(typeof(string));
				// Taken before dispatch so the time printed by send and sendpers covers the whole
				// update, reset and verify sequence.
				DateTime start = DateTime.Now;

				// Handle input
				if(args.Length > 0)
				{
					// Lowercasing makes "CONNECT", "Connect" and "c" all match.
					switch(args[0].ToLower())
					{
						case "c":
						case "connect":
							if(args.Length < 2)
							{
								Console.WriteLine("Error! Must supply COM port!");
							}
							else
							{
								// Connect strips "com" before parsing, so "COM3" and "3" both open
								// port 3, and it closes any port that is already open first.
								error = _changer.Connect(args[1]);
								if(error != null)
								{
									Console.WriteLine("Error! {0}!", error);
								}
							}
							break;
						case "d":
						case "disconnect":
							error = _changer.Disconnect();
							if(error != null)
							{
								Console.WriteLine("Error! {0}!", error);
							}
							break;
						case "p":
						case "profile":
							if(args.Length < 2)
							{
								Console.WriteLine("Error! Must supply TKP file path!");
							}
							else
							{
								error = _changer.SetProfile(args[1]);
								if(error != null)
								{
									Console.WriteLine("Error! {0}!", error);
								}
							}
							break;
						case "f":
						case "default":
							if(args.Length < 2)
							{
								Console.WriteLine("Error! Must supply TKF file path!");
							}
							else
							{
								// SetDefault refuses to run until a profile is loaded, so the
								// profile command must come before this one.
								error = _changer.SetDefault(args[1]);
								if(error != null)
								{
									Console.WriteLine("Error! {0}!", error);
								}
							}
							break;
						case "u":
						case "update":
							if(args.Length < 2)
							{
								Console.WriteLine("Error! Must supply MAC address!");
							}
							else
							{
								// With one MAC the same value is used for EPON and user; a third
								// word is the user MAC, and any further words are ignored.
								error = args.Length == 2 ? _changer.Update(args[1]) : _changer.Update(args[1], args[2]);
								if(error != null)
								{
									Console.WriteLine("Error! {0}!", error);
								}
							}
							break;
						case "r":
						case "rxpers":
							if(args.Length < 2)
							{
								Console.WriteLine("Error! Must supply MAC address!");
							}
							else
							{
								error = args.Length == 2 ? _changer.RxPers(args[1]) : _changer.RxPers(args[1], args[2]);
								if(error != null)
								{
									Console.WriteLine("Error! {0}!", error);
								}
							}
							break;
						case "t":
						case "reset":
							// Reset checks only for an open port, not for a profile or TKF.
							error = _changer.Reset();
							if(error != null)
							{
								Console.WriteLine("Error! {0}!", error);
							}
							break;
						case "v":
						case "verify":
							if(args.Length < 2)
							{
								Console.WriteLine("Error! Must supply MAC address!");
							}
							else
							{
								error = args.Length == 2 ? _changer.Verify(args[1]) : _changer.Verify(args[1], args[2]);
								if(error != null)
								{
									Console.WriteLine("Error! {0}!", error);
								}
							}
							break;
						case "s":
						case "send":
							if(args.Length < 2)
							{
								Console.WriteLine("Error! Must supply MAC address!");
							}
							else
							{
								// Send runs Update, Reset and Verify in order and returns the
								// first error string, so a failure skips the later steps.
								error = args.Length == 2 ? _changer.Send(args[1]) : _changer.Send(args[1], args[2]);
								if(error != null)
								{
									Console.WriteLine("Error! {0}!", error);
									Console.WriteLine("Update failed!");
								}
								else
								{
									Console.WriteLine("Update successful! Time taken = {0:f2} seconds",
										(DateTime.Now - start).TotalSeconds);
								}
							}
							break;
						case "n":
						case "sendpers":
							if(args.Length < 2)
							{
								Console.WriteLine("Error! Must supply MAC address!");
							}
							else
							{
								error = args.Length == 2 ? _changer.SendPers(args[1]) : _changer.SendPers(args[1], args[2]);
								if(error != null)
								{
									Console.WriteLine("Error! {0}!", error);
									Console.WriteLine("Update failed!");
								}
								else
								{
									Console.WriteLine("Update successful! Time taken = {0:f2} seconds",
										(DateTime.Now - start).TotalSeconds);
								}
							}
							break;
						case "l":
						case "calcrc":
							if(args.Length < 2)
							{
								Console.WriteLine("Error! Must supply MAC address!");
							}
							else
							{
								// CalCrc signals failure with -1 to -4 (no profile, no TKF, bad
								// EPON MAC, bad user MAC), so any negative value is reported as an
								// error.
								long crc = args.Length == 2 ? _changer.CalCrc(args[1]) : _changer.CalCrc(args[1], args[2]);
								if(crc < 0)
								{
									Console.WriteLine("Error calculating CRC!");
								}
								else
								{
									// X8 pads to eight hex digits, e.g. 0x1A2B prints as
									// 0x00001A2B.
									Console.WriteLine("0x{0:X8}", crc);
								}
							}
							break;
						case "h":
						case "?":
						case "help":
							PrintHelp();
							break;
						case "x":
						case "exit":
							// Setting the flag ends the loop after this pass, and Main then
							// returns 0.
							exit = true;
							break;
						default:
							Console.WriteLine("Unrecognized command: {0}", args[0]);
							break;
					}
				}
			}

			return 0;
		}

		/// <summary>
		/// Print the help menu
		/// </summary>
		private static void PrintHelp()
		{
			Console.WriteLine("Commands:");
			Console.WriteLine("  [C]onnect COM<n>          Connects to COM port n (required for all commands)");
			Console.WriteLine("  [D]isconnect              Disconnects from COM port");
			Console.WriteLine("  [P]rofile <tkpFile>       Load a TKP profile (required for all commands)");
			Console.WriteLine("  de[F]ault <tkfFile>       Load a default TKF file (required for all commands)");
			Console.WriteLine("  [U]pdate <mac> [<mac>]    Update the EPON/User MAC addresses directly using wf");
			Console.WriteLine("  [R]xpers <mac> [<mac>]    Update the EPON/User MAC addresses using rxpers");
			Console.WriteLine("  rese[T]                   Perform a warm reset");
			Console.WriteLine("  [V]erify <mac> [<mac>]    Verify MAC addesses using rf");
			Console.WriteLine("  [S]end <mac> [<mac>]      Performs a update, reset, then verify");
			Console.WriteLine("  se[N]dpers <mac> [<mac>]  Performs a rxpers, reset, then verify");
			Console.WriteLine("  ca[L]crc <mac> [<mac>]    Calculates the proper CRC using a MAC address");
			Console.WriteLine("  [H]elp                    Show this menu");
			Console.WriteLine("  e[X]it                    Exit the program");
			Console.WriteLine("");
			// One-MAC commands pass the same string as both EPON and user MAC.
			Console.WriteLine("  Note: Commands with MACs assume EPON/user MAC are equal if only one MAC is supplied.");
		}
	}
}

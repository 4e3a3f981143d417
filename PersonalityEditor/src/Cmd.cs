/*
 * Drives the personality editor from the command line: ParseParameters turns the arguments into an
 * ArgumentParameters, and CmdMain runs the requested steps. Help, default creation, field printing
 * and serial download each finish on their own. Otherwise the TKF is loaded and edited, then
 * optionally uploaded over serial, verified, uploaded through an OLT host and saved. Every step
 * gets its PersTree through GetProfile, whose per-file cache makes all steps of one run share the
 * tree that ModifyValues edited. The serial port and OLT connection are static fields built on
 * first use, and failures travel as CmdException carrying a CmdError, which CmdMain prints and
 * returns.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using OltCommunicationLib;
using Ixnedex.Host.HostLibs.TftpUpgrade;
using Utilities;

namespace PersonalityEditor
{
    public static class Cmd
    {
        /// <summary>
        /// Main entry point for the command.
        /// </summary>
        /// <param name="args"></param>
        /// <returns>Whether the command succeeded, in the form of an error code.</returns>
        public static CmdError CmdMain(string[] args)
        {
            // The checks below are ordered, and the first matching mode returns at once, so
            // combining -d with -upload only creates the default file. Without any of those modes
            // ModifyValues always runs, even with no id/value pairs, and it then still needs both
            // a TKF and a profile.
            try
            {
                // Parse each parameter.
                var p = new ArgumentParameters();
                p.ParseParameters(args);

                // If the /? flag is present, we print the help and terminate.
                if (p.WriteHelp)
                {
                    WriteHelp();
                    return CmdError.OK;
                }

                if (p.CreateDefault)
                {
                    return CreateDefault(p);
                }

                if (p.FieldsToPrint.Count > 0)
                {
                    return PrintFields(p);
                }

                if (p.SerialDownload)
                {
                    return SerialDownload(p);
                }

                // Each later step either throws CmdException or returns a code, and a non-OK code
                // stops the chain before the save.
                var result = ModifyValues(p);
                if (result != CmdError.OK) return result;

                if (p.SerialUpload)
                {
                    result = SerialUpload(p);
                    if (result != CmdError.OK) return result;
                }

                if (p.SerialVerify)
                {
                    result = SerialVerify(p);
                    if (result != CmdError.OK) return result;
                }

                if (p.HostUpload)
                {
                    result = HostUpload(p);
                    if (result != CmdError.OK) return result;
                }

                // Everything is done, so we can write our new TKF file.
                if (!p.NoSave)
                {
                    // Saving comes last, so the file is written only after every requested
                    // transfer has succeeded; with -nosave the TKF on disk is left as it was.
                    result = SaveTkf(p);
                    if (result != CmdError.OK) return result;
                }

                return result;
            }
            catch (CmdException e)
            {
                // A null message means the failing step already printed its details, as the
                // communication handlers do, so only the code is returned.
                if (e.Message != null) System.Console.WriteLine("Error: {0}", e.Message);
                return e.ErrorCode;
            }
            catch (System.Exception e)
            {
                // Any other exception is reported with its type and stack trace and mapped to
                // Unspecified.
                System.Console.WriteLine("Unexpected Error: {0}: {1}", e.GetType().Name, e.Message);
                System.Console.WriteLine(e.StackTrace);
                return CmdError.Unspecified;
            }
        }

        private static CmdError CreateDefault(ArgumentParameters argParams)
        {
            var tree = GetProfile(argParams.TkpFile);
            tree.DefaultsToValues();

            // When no TKF name was given, the last four characters of the profile name (its .tkp
            // extension, which ParseParameters requires) are replaced, so board.tkp becomes
            // board.tkf.
            string tkfFile = argParams.TkfFile ?? argParams.TkpFile.Substring(0, argParams.TkpFile.Length-4) + ".tkf";

            // The tree holds profile defaults only; no TKF is read in this mode.
            var bytes = tree.GetBytesWithHeader();
            WriteTkfFile(tkfFile, bytes);
            System.Console.WriteLine("Successfully created " + tkfFile + "!");

            return CmdError.OK;
        }

        private static CmdError PrintFields(ArgumentParameters argParams)
        {
            // Load our personality tree.

            var tree = GetProfileWithValues(argParams.TkfFile, argParams.TkpFile);

            // Go through each node to print and print it.
            foreach (var id in argParams.FieldsToPrint)
            {
                // Unknown ids are reported and skipped, and the method still returns OK.
                var node = tree.GetNodeForUniqueId(id);

                if (node == null)
                {
                    System.Console.WriteLine("!ERROR: {0} not found!", id);
                    continue;
                }

                PrintPersNodeValue(node);
            }

            return CmdError.OK;
        }

        /// <summary>
        /// Created once per process by CreateSerialPort or CreateOltComm and reused by every later
        /// step, so the options seen by the first call decide the connection.
        /// </summary>
        static SerialPortCom serialPort = null;
        static OltCommunication oltComm = null;

        private static CmdError SerialDownload(ArgumentParameters argParams)
        {
            // Only the profile is loaded. LoadPersonality fills the tree from the device, and that
            // content is what gets written to the TKF named on the command line.
            var tree = GetProfile(argParams.TkpFile);

            // CreateSerialPort runs outside the try, so a missing port is reported as a Parsing
            // error and the finally block is never reached with a null port.
            CreateSerialPort(argParams);
            try
            {
                System.Console.WriteLine("Downloading TKF from {0}...", serialPort.PortLabel);
                serialPort.Open();

                var ops = new SerialOperations(serialPort, tree);
                ops.StatusMessageReady += new SerialOperations.StatusMessageReadyHandler(Ops_StatusMessageReady);

                // Figure out what code we're talking to.
                var valResult = ops.QueryAndCheck();
                // An Error severity aborts before any data is read; a Warning is printed and the
                // download continues.
                ReactToValidationResult(valResult);

                // A non-null string is the failure description, which becomes the exception
                // message printed by the catch block below.
                var result = ops.LoadPersonality();

                if (result != null)
                {
                    throw new System.ApplicationException(result);
                }

                WriteTkfFile(argParams.TkfFile, tree.GetBytesWithHeader());

                System.Console.WriteLine("TKF downloaded successfully!");
                return CmdError.OK;
            }
            catch (CmdException)
            {
                // A CmdException already carries its code and message, so it passes through
                // unchanged.
                throw;
            }
            catch (System.Exception e)
            {
                // Other failures are printed one indented line at a time, then rethrown as a
                // CmdException with a null message so that CmdMain does not print them again.
                var statusMessageReader = new StringReader(e.Message);
                System.Console.WriteLine("  An error occurred during serial communication!");
                string line;
                while ((line = statusMessageReader.ReadLine()) != null)
                {
                    System.Console.WriteLine("    {0}", line);
                }

                throw new CmdException(CmdError.SerialDownload, null);
            }
            finally
            {
                // Runs on success and on failure, once the port exists.
                serialPort.Close();
            }
        }

        private static CmdError ModifyValues(ArgumentParameters argParams)
        {
            // First, we must load our basic personality tree, plus the TKF file.

            var tree = GetProfileWithValues(argParams.TkfFile, argParams.TkpFile);

            // OK, now we're up to the fun-filled phase of changing stuff!

            // Get all the bytes.
            var bytes = tree.GetBytesWithHeader();
            // oldBytes has the same size as bytes but only receives the positions that a change
            // touches, and only those positions are printed below as Before. If the same id is
            // given twice, the second write records the first write's result as its Before.
            var oldBytes = new byte[bytes.Length];
            // bigEndian holds the inverse of the tree's byte order. localBigEndian and the CRC
            // write both negate it again, so both end up following tree.BigEndian.
            var bigEndian = !tree.BigEndian;
            bool reversePadding = argParams.ReversePadding;

            var changes = new List<Triple>();
            foreach(var pair in argParams.Pairs)
            {
                // Check for bits first because it could be interpretted as either
                var key = pair.Key;
                var value = pair.Value;
                // A value starting with an apostrophe is tried as a bit string. Anything else,
                // including a bit string with other characters, goes to ParseBytes, and its
                // FormatException becomes a KeyOrValue error.
                var bitValue = ParseBits(value);
                byte[] byteValue = null;
                if (bitValue == null)
                {
                    try
                    {
                        byteValue = ParseBytes(value);
                    }
                    catch (System.FormatException e)
                    {
                        throw new CmdException(CmdError.KeyOrValue, e.Message);
                    }
                }

                // Select endianness.
                bool localBigEndian = !bigEndian;

                int pos;
                int size;
                // pos and size come back in bits. An id missing from the profile ends the whole
                // run with KeyOrValue, so the tree is never updated and the pairs before it are
                // not saved either.
                if (tree.GetValsForUniqueId(key, out pos, out size))
                {
                    // Adding 0x80 to a bit position moves the field 16 bytes further into the
                    // array that GetBytesWithHeader returned.
                    pos += 0x80; // TKF Header
                    if(bitValue != null)
                    {
                        // Bit strings must match the field width exactly, because no padding is
                        // applied on this path.
                        if(bitValue.Length != size)
                        {
                            throw new CmdException(CmdError.KeyOrValue, "Value entered for ID \"" + key + "\" was incorrect number of bits.");
                        }
                        int changeSize = 0;
                        for(int i = 0; i < bitValue.Length; i++)
                        {
                            // Bits are written most significant first. Example: bit position 133
                            // with 5 bits touches byte 16 at offsets 5, 6, 7 and byte 17 at
                            // offsets 0, 1. oldBytes is captured at the first bit and at each byte
                            // boundary, so changeSize is 2 and the change is logged at byte 133/8
                            // = 16.
                            int byteIndex = (pos+i) / 8;
                            int byteOffset = (pos+i) % 8;
                            if (i == 0 || byteOffset == 0)
                            {
                                oldBytes[byteIndex] = bytes[byteIndex];
                                changeSize++;
                            }

                            if (bitValue[i])
                            {
                                bytes[byteIndex] |= (byte)(0x80 >> byteOffset);
                            }
                            else
                            {
                                bytes[byteIndex] &= (byte)~(0x80 >> byteOffset);
                            }

                        }
                        changes.Add(new Triple(key, pos/8, changeSize));
                    }
                    else
                    {
                        // The byte path divides by 8 and so works on whole bytes. A shorter value
                        // is zero-padded to the field size and a longer one is rejected.
                        pos /= 8;
                        size /= 8;

                        if(size < byteValue.Length)
                        {
                            throw new CmdException(CmdError.KeyOrValue, "Value entered for ID \"" + key + "\" was too large.");
                        }

                        // Placement for a 4-byte field and value 0x1234: big-endian gives 00 00 12
                        // 34, or 12 34 00 00 with -r. Little-endian writes the bytes reversed,
                        // giving 34 12 00 00, or 00 00 34 12 with -r. In both orders -r moves the
                        // padding to the other end.
                        if(localBigEndian)
                        {
                            if (reversePadding)
                            {
                                WriteValue(bytes, pos, byteValue, oldBytes, true);
                                WritePadding(bytes, pos + byteValue.Length, size - byteValue.Length, oldBytes);
                            }
                            else
                            {
                                WritePadding(bytes, pos, size - byteValue.Length, oldBytes);
                                WriteValue(bytes, pos + size - byteValue.Length, byteValue, oldBytes, true);
                            }
                        }
                        else
                        {
                            if (reversePadding)
                            {
                                WritePadding(bytes, pos, size - byteValue.Length, oldBytes);
                                WriteValue(bytes, pos + size - byteValue.Length, byteValue, oldBytes, false);
                            }
                            else
                            {
                                WriteValue(bytes, pos, byteValue, oldBytes, false);
                                WritePadding(bytes, pos + byteValue.Length, size - byteValue.Length, oldBytes);
                            }
                        }

                        changes.Add(new Triple(key, pos, size));
                    }
                }
                else
                {
                    throw new CmdException(CmdError.KeyOrValue, "Small Name \"" + key + "\" not in profile.");
                }
            }

            // The CRC covers everything after the header and is stored in bytes 4 to 7, written
            // with the tree's byte-order flag. WriteValue also records the old CRC bytes for the
            // report below.
            var crc = new Utilities.CRC32(Utilities.CRC32.MagicIxnedexCrcPoly);
            byte[] crcBytes = crc.ComputeHash(bytes, Ixnedex.Utils.Internal.TkfHeader.Size, bytes.Length - Ixnedex.Utils.Internal.TkfHeader.Size);
            WriteValue(bytes, 4, crcBytes, oldBytes, !bigEndian);

            // Loading the edited bytes back into the cached tree is what later upload, verify and
            // save steps work from, because they fetch the same tree through GetProfile.
            tree.SetBytesWithTkf(bytes);

            System.Console.WriteLine("\nOperation successful!!\n");
            System.Console.WriteLine("Changes:");
            foreach (var change in changes)
            {
                System.Console.WriteLine("\"" + change.ShortName + "\" (0x" + change.Offset.ToString("X8") + "):");
                System.Console.WriteLine("    Before:");
                System.Console.Write("        ");
                int lineLength = 0;
                for (int i = change.Offset; i < change.Offset + change.Size; i++)
                {
                    System.Console.Write(oldBytes[i].ToString("X2") + " ");
                    lineLength++;
                    // lineLength counts the bytes on the current line, and the dump wraps with the
                    // same indentation after every 16th byte.
                    if (lineLength > 15)
                    {
                        System.Console.WriteLine();
                        System.Console.Write("        ");
                        lineLength = 0;
                    }
                }
                lineLength = 0;
                System.Console.WriteLine();
                System.Console.WriteLine("    After:");
                System.Console.Write("        ");
                for (int i = change.Offset; i < change.Offset + change.Size; i++)
                {
                    System.Console.Write(bytes[i].ToString("X2") + " ");                    
                    lineLength++;
                    if (lineLength > 15)
                    {
                        System.Console.WriteLine();
                        System.Console.Write("        ");
                        lineLength = 0;
                    }
                }
                System.Console.WriteLine();
            }
            System.Console.Write("CRC: Changed from 0x");
            // Bytes 4 to 7 hold the CRC, and oldBytes has their earlier values because WriteValue
            // recorded them above.
            for (int i = 4; i < 8; i++)
            {
                System.Console.Write(oldBytes[i].ToString("X2"));
            }
            System.Console.Write(" to 0x");
            for (int i = 4; i < 8; i++)
            {
                System.Console.Write(bytes[i].ToString("X2"));
            }
            System.Console.WriteLine();
            return CmdError.OK;
        }

        private static CmdError SaveTkf(ArgumentParameters argParams)
        {
            // Writes the cached tree, which already holds any edits and whatever SerialVerify
            // loaded back. Unlike WriteTkfFile, any exception here becomes a returned IO code
            // rather than a thrown CmdException.
            var tree = GetProfile(argParams.TkpFile);
            try
            {
                File.WriteAllBytes(argParams.TkfFile, tree.GetBytesWithHeader());
                return CmdError.OK;
            }
            catch
            {
                System.Console.WriteLine("Error opening TKF file \"" + argParams.TkfFile + "\" for writing (read-only?)");
                return CmdError.IO;
            }

        }

        private static CmdError SerialUpload(ArgumentParameters argParams)
        {
            // Port creation and profile lookup sit outside the try, so their CmdExceptions reach
            // CmdMain directly. The tree sent is the cached one, including the edits from
            // ModifyValues.
            CreateSerialPort(argParams);
            var tree = GetProfile(argParams.TkpFile);
            try
            {
                serialPort.Open();
                var ops = new SerialOperations(serialPort, tree);
                ops.StatusMessageReady += new SerialOperations.StatusMessageReadyHandler(Ops_StatusMessageReady);
                System.Console.WriteLine("Uploading TKF to {0}...", serialPort.PortLabel);

                // Figure out what code we're talking to.
                var valResult = ops.QueryAndCheck();
                ReactToValidationResult(valResult);

                string cliDump;
                // A non-null result means the device refused the personality. cliDump is appended
                // to the message so that the catch block prints it line by line.
                var result = ops.SendPersonality(out cliDump);
                if (result != null)
                {
                    throw new System.ApplicationException("Device rejected the file! CLI dump follows..." + System.Environment.NewLine + cliDump);
                }

                System.Console.WriteLine("TKF uploaded successfully!");
                return CmdError.OK;
            }
            catch (CmdException)
            {
                throw;
            }
            catch (System.Exception e)
            {
                var statusMessageReader = new StringReader(e.Message);
                System.Console.WriteLine("  An error occurred during serial communication!");
                string line;
                while ((line = statusMessageReader.ReadLine()) != null)
                {
                    System.Console.WriteLine("    {0}", line);
                }

                throw new CmdException(CmdError.SerialUpload, null);
            }
            finally
            {
                serialPort.Close();
            }
        }

        private static CmdError SerialVerify(ArgumentParameters argParams)
        {
            CreateSerialPort(argParams);
            var tree = GetProfile(argParams.TkpFile);
            // Snapshot taken before LoadPersonality overwrites the tree. Like the reloaded bytes,
            // it has no header.
            var bytes = tree.GetBytes();
            try
            {
                serialPort.Open();
                var ops = new SerialOperations(serialPort, tree);
                ops.StatusMessageReady += new SerialOperations.StatusMessageReadyHandler(Ops_StatusMessageReady);

                System.Threading.Thread.Sleep(5000);

                System.Console.WriteLine("Verifying TKF Matches Device...");

                // After this call the cached tree holds the device's content, so a later SaveTkf
                // writes what was read back rather than the edited values. When verification
                // passes, the two match in their headerless bytes.
                var result = ops.LoadPersonality();

                if (result != null)
                {
                    // Throwing CmdException inside the try keeps this message, because the catch
                    // below rethrows CmdException unchanged.
                    throw new CmdException(CmdError.SerialVerification, "Veryify Failed! " + result);
                }

                var serialBytes = tree.GetBytes();

                // True when a mismatch was found: either the lengths differ or some byte differs.
                bool mismatch = false;
                if (serialBytes.Length != bytes.Length)
                {
                    mismatch = true;
                }
                else
                {
                    for (int i = 0; i < bytes.Length; i++)
                    {
                        if (bytes[i] != serialBytes[i])
                        {
                            mismatch = true;
                            break;
                        }
                    }
                }

                if (mismatch)
                {
                    throw new CmdException(CmdError.SerialVerification, "Verify Failed! Personality on the device did not match the TKF file!");
                }
                else
                {
                    System.Console.WriteLine("TKF Verified! TKF Matches Device!");
                }

                return CmdError.OK;
            }
            catch (CmdException)
            {
                throw;
            }
            catch (System.Exception e)
            {
                var statusMessageReader = new StringReader(e.Message);
                System.Console.WriteLine("  An error occurred during serial communication!");
                string line;
                while ((line = statusMessageReader.ReadLine()) != null)
                {
                    System.Console.WriteLine("    {0}", line);
                }

                throw new CmdException(CmdError.SerialVerification, null);
            }
            finally
            {
                serialPort.Close();
            }
        }


        private static CmdError HostUpload(ArgumentParameters argParams)
        {
            CreateOltComm(argParams);
            var tree = GetProfile(argParams.TkpFile);

            try
            {
                oltComm.Connect();

                TftpSimpleRunner runner;
                string deviceToUpgrade;
                // An OLT profile goes straight to the OLT. Any other chip type targets the ONU
                // named by -onumac through the same OLT connection.
                if (tree.ChipType == ChipType.Olt)
                {
                    runner = new TftpSimpleRunner(oltComm, "personality");
                    deviceToUpgrade = "OLT at " + argParams.OltIp;
                }
                else
                {
                    if (argParams.OnuMac == null)
                    {
                        throw new CmdException(CmdError.HostUpload, "Must specify an ONU MAC address");
                    }
                    runner = new TftpSimpleRunner(oltComm, "personality", argParams.OnuMac);
                    deviceToUpgrade = "ONU with MAC 0x" + argParams.OnuMac;
                }

                System.Console.WriteLine("Uploading TKF to {0}...", deviceToUpgrade);
                // The whole TKF, header included, is handed to the runner.
                runner.Upgrade(tree.GetBytesWithHeader());

                System.Console.WriteLine("TKF uploaded via host successfully!");
                return CmdError.OK;
            }
            catch (CmdException)
            {
                throw;
            }
            catch (System.Exception e)
            {
                var statusMessageReader = new StringReader(e.Message);
                System.Console.WriteLine("  An error occurred during OLT host communication!");
                string line;
                while ((line = statusMessageReader.ReadLine()) != null)
                {
                    System.Console.WriteLine("    {0}", line);
                }

                throw new CmdException(CmdError.HostUpload, null);
            }
            finally
            {
                // Disconnect runs whether the upload succeeded or failed.
                oltComm.Disconnect();
            }
        }

        /// <summary>
        /// Reads in a TKF file and exits with output and an error code on failure.
        /// </summary>
        /// <param name="tkfFileName">The name of the TKF file to read.</param>
        /// <returns>The bytes of the TKF file.</returns>
        private static byte[] ReadTkfFile(string tkfFileName)
        {
            if (tkfFileName == null)
            {
                throw new CmdException(CmdError.Parsing, "Must specify a TKF file");
            }
            try
            {
                // Only IOException is translated. Other failures, such as
                // UnauthorizedAccessException when access is denied, reach CmdMain's generic
                // handler as Unspecified.
                return File.ReadAllBytes(tkfFileName);
            }
            catch (IOException)
            {
                throw new CmdException(CmdError.IO, "Error reading TKF file \"" + tkfFileName + "\".");
            }
        }

        /// <summary>
        /// Writes a TKF file and exits with output and an error code on failure.
        /// </summary>
        /// <param name="tkfFileName">The name of the TKF file to write.</param>
        /// <param name="bytes">The bytes to write.</param>
        private static void WriteTkfFile(string tkfFileName, byte[] bytes)
        {
            if (tkfFileName == null)
            {
                throw new CmdException(CmdError.Parsing, "Must specify a TKF file");
            }
            try
            {
                // Same translation as ReadTkfFile: only IOException becomes an IO error.
                File.WriteAllBytes(tkfFileName, bytes);
            }
            catch (IOException)
            {
                throw new CmdException(CmdError.IO, "Error writing to TKF file \"" + tkfFileName + "\".");
            }
        }

        /// <summary>
        /// Cache of parsed profiles keyed by the exact file-name string. It makes every step of one
        /// run work on the same PersTree instance, so edits made by one step are visible to the
        /// next; two spellings of one path give separate trees.
        /// </summary>
        static Dictionary<string, PersTree> savedTrees = new Dictionary<string, PersTree>();

        private static PersTree GetProfile(string tkpFileName)
        {
            if (tkpFileName == null)
            {
                throw new CmdException(CmdError.Parsing, "Must specify a profile");
            }
            if (savedTrees.ContainsKey(tkpFileName))
            {
                return savedTrees[tkpFileName];
            }
            try
            {
                var tree = PersTree.FromXml(tkpFileName);
                savedTrees[tkpFileName] = tree;
                return tree;
            }
            catch (IOException)
            {
                // IO problems map to IO and any other load failure to Unspecified, both with the
                // same message.
                throw new CmdException(CmdError.IO, "Error reading profile \"" + tkpFileName + "\".");
            }
            catch
            {
                throw new CmdException(CmdError.Unspecified, "Error reading profile \"" + tkpFileName + "\".");
            }
        }

        /// <summary>
        /// Loads a TKP and TKF file
        /// </summary>
        /// <param name="tkfFileName">The TKF file (required)</param>
        /// <param name="tkpFileName">The TKP file (required)</param>
        /// <returns></returns>
        private static PersTree GetProfileWithValues(string tkfFileName, string tkpFileName)
        {
            // Read our TKF.
            var bytes = ReadTkfFile(tkfFileName);           
            // The TKF is read before the profile, so a missing or unreadable TKF is reported
            // first.
            var tree = GetProfile(tkpFileName);
            // Header validation comes before SetBytesWithTkf, so an incompatible file is rejected
            // or warned about before its bytes are loaded.
            var result = tree.ValidateTkfHeader(bytes);
            ReactToValidationResult(result);

            tree.SetBytesWithTkf(bytes);
            return tree;
        }

        /// <summary>
        /// Reacts to a validation, either degrading the response into a warning or converting it into an error
        /// </summary>
        /// <param name="result"></param>
        private static void ReactToValidationResult(ValidationResult result)
        {
            // Severities other than Error and Warning pass silently.
            if (result.Severity == ValidationResultSeverity.Error)
            {
                throw new CmdException(CmdError.TkpTkfMismatch, "Error loading TKF into profile: " + result.Error);
            }
            if (result.Severity == ValidationResultSeverity.Warning)
            {
                System.Console.WriteLine("Warning: {0}", result.Error);
            }
        }

        private static void CreateSerialPort(ArgumentParameters argParams)
        {
            // Only the first call builds the port, and later calls reuse it and ignore their
            // arguments. A local COM port takes precedence over a network IP:port pair, and -baud
            // is applied only to the local port.
            if (serialPort == null)
            {
                if (argParams.LocalSerialPort != null)
                {
                    serialPort = new SerialPortCom((int)argParams.LocalSerialPort);
                    if(argParams.BaudRate != null)
                    {
                        serialPort.BaudRate = (int)argParams.BaudRate;
                    }
                }
                else if (argParams.ComtrolIpAddress != null && argParams.ComtrolPort != null)
                {
                    serialPort = new SerialPortCom(argParams.ComtrolIpAddress, argParams.ComtrolPort.Value);
                }
                else
                {
                    throw new CmdException(CmdError.Parsing, "Must specify a serial port");
                }
            }
        }

        private static void CreateOltComm(ArgumentParameters argParams)
        {
            // Built and connected once, and both the OLT and the host address are required.
            if (oltComm == null)
            {
                if (argParams.OltIp == null)
                {
                    throw new CmdException(CmdError.Parsing, "Must specify an OLT IP address");
                }
                if (argParams.HostIp == null)
                {
                    throw new CmdException(CmdError.Parsing, "Must specify a host IP address");
                }
                oltComm = new OltCommunication(new ConnectionInfo(argParams.HostIp, argParams.OltIp));
                oltComm.Connect();
            }
        }

        private static void PrintPersNodeValue(PersNode pn)
        {
            // Fields print their path and formatted value. Any other node is treated as a struct,
            // and its children are printed recursively, depth first and in child order.
            if (pn is PersNodeField)
            {
                System.Console.WriteLine("{0} {1}", pn.Path, ((PersNodeField)pn).GetFormattedValue());
            }
            else // struct
            {
                var n = (PersNodeStruct)pn;
                foreach (var child in n.Children)
                {
                    PrintPersNodeValue(child);
                }
            }
        }

        private static void Ops_StatusMessageReady(string pStatusMessage)
        {
            System.Console.WriteLine("  {0}", pStatusMessage);
        }

        private static void WriteHelp()
        {
            string assemblyName = "velneVo.exe";

            System.Console.WriteLine();
            // The program name in the usage line has its last four characters, the extension,
            // removed.
            System.Console.WriteLine("Usage: " + assemblyName.Substring(0, assemblyName.Length-4) + " [[<opts>] <tkfFile> <profile> <idValuePair>*]");
            System.Console.WriteLine();
            System.Console.WriteLine("  <tkfFile>      A raw personality file (.tkf).");
            System.Console.WriteLine("  <tkpFile>      A personality profile (.tkp).");
            System.Console.WriteLine("  <idValuePair>  A list of field/value pairs in the format (id valBytes) (id valBytes) ... (id valBytes).");
            System.Console.WriteLine("  <opts>         Flags such as -d, -help or -upload.  See the manual for details.");
            System.Console.WriteLine();
            System.Console.WriteLine("  See the Ixnedex Personality Editor manual for more information.");
        }       

        /// <summary>
        /// Writes a value and stores the original data for output.
        /// </summary>
        /// <param name="pBytes"></param>
        /// <param name="pPos"></param>
        /// <param name="pValue"></param>
        /// <param name="pOldBytes"></param>
        /// <param name="pBigEndian"></param>
        private static void WriteValue(byte[] pBytes, int pPos, byte[] pValue, byte[] pOldBytes, bool pBigEndian)
        {
            // Copies pValue into pBytes starting at pPos and saves each overwritten byte into
            // pOldBytes at the same index. Big-endian copies in order; otherwise the index pPos +
            // Length - 1 - i walks pValue backwards, so for pPos 10 and {0x12, 0x34}, byte 10 gets
            // 0x34 and byte 11 gets 0x12.
            for (int i = pPos; i < pPos + pValue.Length; i++)
            {
                pOldBytes[i] = pBytes[i];
                pBytes[i] = pBigEndian ? pValue[i - pPos] : pValue[pPos + pValue.Length - 1 - i];
            }
        }

        /// <summary>
        /// Writes blank/0 space values and stored the original data for the change output.
        /// </summary>
        /// <param name="pBytes"></param>
        /// <param name="pPos"></param>
        /// <param name="pSize"></param>
        /// <param name="pOldBytes"></param>
        private static void WritePadding(byte[] pBytes, int pPos, int pSize, byte[] pOldBytes)
        {
            // pSize is 0 when the value fills the whole field, and then nothing is written.
            for (int i = pPos; i < pPos + pSize; i++)
            {
                pOldBytes[i] = pBytes[i];
                pBytes[i] = 0;
            }
        }

        /// <summary>
        /// Takes in a string and returns a BitArray, or null if it was not a bit string
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns>A BitArray of that is the size of the required string or null</returns>
        private static BitArray ParseBits(string pStr)
        {
            // A bit string is an apostrophe followed only by 0 and 1. "'101" gives true, false,
            // true, with index 0 as the first character, which ModifyValues writes to the highest
            // bit position. A lone apostrophe yields an empty array, and any other character
            // returns null so that the caller falls back to byte parsing.
            if(pStr.StartsWith("\'"))
            {
                pStr = pStr.Substring(1);
                ArrayList bits = new ArrayList();
                for(int i = 0; i < pStr.Length; i++)
                {
                    if(pStr[i] == '0')
                    {
                        bits.Add(false);
                    }
                    else if (pStr[i] == '1')
                    {
                        bits.Add(true);
                    }
                    else
                    {
                        return null;
                    }
                }
                return new BitArray((bool[])bits.ToArray(typeof(bool)));

            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Takes in a string such as "0x123" or "456" and returns the appropriately sized byte array.
        /// </summary>
        /// <param name="pStr"></param>
        /// <returns></returns>
        private static byte[] ParseBytes(string pStr)
        {
            try
            {
                // Only a lowercase 0x prefix selects hex; "0X10" goes to ulong.Parse and fails
                // there. Decimal input is turned into hex text, so both paths share the byte
                // conversion below.
                string temp = pStr.Trim();
                // If we're hex, we start with 0x.
                if (temp.StartsWith("0x"))
                {
                    temp = temp.Substring(2);
                }
                else // decimal takes the form determined by C# 'ulong.Parse'
                {
                    temp = (ulong.Parse(pStr)).ToString("X");
                }

                // ensure that we have an even number of digits
                if ((temp.Length % 2) != 0)
                {
                    temp = "0" + temp;
                }

                // now that we know we're good, we convert that sucker to a series of bytes.
                byte[] bytes = new byte[temp.Length / 2];
                // Example: "456" becomes "1C8", is padded to "01C8" and gives {0x01, 0xC8};
                // "0xABC" gives {0x0A, 0xBC}. Bytes come out most significant first. A bare "0x"
                // yields an empty array, which ModifyValues accepts and fills entirely with
                // padding.
                for (int i = 0; i < bytes.Length; i++)
                {
                    bytes[i] = byte.Parse(temp.Substring(i * 2, 2),
                        System.Globalization.NumberStyles.HexNumber);
                }
                return bytes;

            }
            catch
            {
                // Every failure, whether a bad decimal, an overflow or a non-hex digit, is
                // rethrown as one FormatException that names the input.
                throw new System.FormatException("Incorrectly formatted number: \"" + pStr + "\"");
            }
        }

        /// <summary>
        /// Records one reported change: the id, the first byte index in the header-inclusive array,
        /// and the number of bytes to dump.
        /// </summary>
        private struct Triple
        {
            public string ShortName;
            public int Offset;
            public int Size;

            public Triple(string pShortName, int pOffset, int pSize)
            {
                ShortName = pShortName;
                Offset = pOffset;
                Size= pSize;
            }
        }

        /// <summary>
        /// Carries the exit code to CmdMain; a null message tells CmdMain that the details were
        /// already printed.
        /// </summary>
        private class CmdException : System.ApplicationException
        {
            public CmdError ErrorCode {get; set;}

            public CmdException(CmdError error, string message) : base(message)
            {
                ErrorCode = error;
            }
        }

        /// <summary>
        /// Holds the parsed command line. Nullable members stay null when their switch is absent,
        /// and later steps check this to report what is missing.
        /// </summary>
        private class ArgumentParameters
        {
            public string TkfFile { get; set; }
            public string TkpFile { get; set; }
            public List<KeyValuePair<string, string>> Pairs { get; set; }
            public bool WriteHelp { get; set; }
            public bool ReversePadding { get; set; }
            public bool CreateDefault { get; set; }
            public List<string> FieldsToPrint { get; set; }
            public bool SerialUpload { get; set; }
            public bool SerialDownload { get; set; }
            public bool SerialVerify { get; set; }
            public bool HostUpload { get; set; }
            public bool NoSave { get; set; }
            public int? LocalSerialPort { get; set; }
            public int? BaudRate { get; set; }
            public IpAddress ComtrolIpAddress { get; set; }
            public ushort? ComtrolPort { get; set; }
            public IpAddress HostIp { get; set; }
            public IpAddress OltIp { get; set; }
            public MacAddress OnuMac { get; set; }

            /// <summary>
            /// Constructor
            /// </summary>
            public ArgumentParameters()
            {
                TkfFile = null;
                TkpFile = null;
                Pairs = new List<KeyValuePair<string, string>>();
                WriteHelp = false;
                ReversePadding = false;
                CreateDefault = false;
                FieldsToPrint = new List<string>();
                SerialUpload = false;
                SerialDownload = false;
                SerialVerify = false;
                HostUpload = false;
                NoSave = false;
                LocalSerialPort = null;
                BaudRate = null;
                ComtrolIpAddress = null;
                ComtrolPort = null;
                HostIp = null;
                OltIp = null;
                OnuMac = null;
            }

            public void ParseParameters(IEnumerable<string> arguments)
            {
                // First, we put the arguments into a list for easy access.
                var wordList = new List<string>();
                foreach (var wordPieces in arguments)
                {
                    // Parentheses are stripped from every word, and lone "=" or empty words are
                    // dropped, so "(id 0x10)" and "id = 0x10" both reduce to the pair id, 0x10. A
                    // single argument "id=0x10" is not split.
                    var word = wordPieces.Replace("(", "").Replace(")", "");

                    // ignore empty arguments and equals
                    if (word != "" && word != "=")
                    {
                        wordList.Add(word);
                    }
                }

                // Then we parse it.
                for (int i = 0; i < wordList.Count; i++)
                {
                    // Switches are matched case-insensitively and can appear anywhere. nextWord is
                    // null for the last word, and the switches that take a value turn that into a
                    // Parsing error.
                    var word = wordList[i];
                    var lcWord = word.ToLower();
                    var nextWord = i == wordList.Count - 1 ? null : wordList[i + 1];
                    switch (lcWord)
                    {
                        case "-r":
                            ReversePadding = true;
                            break;
                        case "-h":
                        case "-help":
                            WriteHelp = true;
                            break;
                        case "-d":
                        case "-default":
                            CreateDefault = true;
                            break;
                        case "-upload":
                            SerialUpload = true;
                            break;
                        case "-download":
                            SerialDownload = true;
                            break;
                        case "-hostupload":
                            HostUpload = true;
                            break;
                        case "-nosave":
                            NoSave = true;
                            break;
                        case "-verify":
                            SerialVerify = true;
                            break;
                        case "-serial":
                            try
                            {
                                if (nextWord == null) { throw new System.ApplicationException("No port entered."); }
                                // COM followed by digits selects a local port, so COM3 gives 3;
                                // the match is case-insensitive and unanchored, and COM with no
                                // digits fails in int.Parse and is reported as a Parsing error.
                                // Otherwise the word must contain a dotted IP and a port, as in
                                // a.b.c.d:port.
                                var matchAssumedCom = System.Text.RegularExpressions.Regex.Match(nextWord, @"COM(?<num>\d*)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                                if (matchAssumedCom.Success)
                                {
                                    LocalSerialPort = int.Parse(matchAssumedCom.Groups["num"].Value);
                                }
                                else
                                {
                                    var matchAssumedComtrol = System.Text.RegularExpressions.Regex.Match(nextWord, @"(?<ip>\d*\.\d*\.\d*\.\d*):(?<num>\d*)");
                                    if (matchAssumedComtrol.Success)
                                    {
                                        ComtrolIpAddress = IpAddress.Parse(matchAssumedComtrol.Groups["ip"].Value);
                                        ComtrolPort = ushort.Parse(matchAssumedComtrol.Groups["num"].Value);
                                    }
                                    else
                                    {
                                        throw new System.ApplicationException();
                                    }
                                }
                                // Skips past the word that was consumed as this switch's value.
                                i++;
                            }
                            catch
                            {
                                throw new CmdException(CmdError.Parsing, "-serial must be followed by a valid COM/Comtrol port");
                            }
                            break;
                        case "-baud":
                            try 
                            {
                                if (nextWord == null) { throw new System.ApplicationException("No Baud Rate entered."); }
                                BaudRate = int.Parse(nextWord);
                                i++;
                            }
                            catch
                            {
                                throw new CmdException(CmdError.Parsing, "-baud must be followed by a valid baud rate");
                            }
                            break;
                        case "-oltip":
                            try
                            {
                                if (nextWord == null) { throw new System.ApplicationException("No OLT/Host IP Address entered."); }
                                OltIp = IpAddress.Parse(nextWord);
                                i++;
                            }
                            catch
                            {
                                throw new CmdException(CmdError.Parsing, "-oltIP must be followed by a valid IP address");
                            }
                            break;
                        case "-onumac":
                            try
                            {
                                if (nextWord == null) { throw new System.ApplicationException("No ONU Mac Address entered."); }
                                OnuMac = MacAddress.Parse(nextWord);
                                i++;
                            }
                            catch
                            {
                                throw new CmdException(CmdError.Parsing, "-onuMac must be followed by a valid MAC address");
                            }
                            break;
                        case "-hostip":
                            try
                            {
                                if (nextWord == null) { throw new System.ApplicationException("No OLT/Host IP Address entered."); }
                                HostIp = IpAddress.Parse(nextWord);
                                i++;
                            }
                            catch
                            {
                                throw new CmdException(CmdError.Parsing, "-hostIP must be followed by a valid IP address");
                            }
                            break;
                        case "-readtkf":
                            try
                            {
                                if (nextWord == null) { throw new System.ApplicationException("No IDs to read entered."); }
                                // A comma-separated list adds several ids, so a,b prints fields a
                                // and b.
                                FieldsToPrint.AddRange(nextWord.Split(','));
                                i++;
                            }
                            catch
                            {
                                throw new CmdException(CmdError.Parsing, "-readtkf must be followed by a valid list of IDs");
                            }
                            break;
                        // options!
                        default:
                            // An unknown switch aborts parsing. Names ending in .tkf or .tkp set
                            // the files, with a later one replacing an earlier one. Every other
                            // word is a key that takes the next word as its value, even when that
                            // word looks like a switch or a file name.
                            if (lcWord.StartsWith("-"))
                            {
                                throw new CmdException(CmdError.Parsing, "Unknown switch: " + lcWord);
                            }

                            if (lcWord.EndsWith(".tkf"))
                            {
                                TkfFile = word;
                            }
                            else if (lcWord.EndsWith(".tkp"))
                            {
                                TkpFile = word;
                            }
                            else
                            {
                                if (nextWord == null)
                                {
                                    throw new CmdException(CmdError.Parsing, "Every key must have a matching value");
                                }
                                Pairs.Add(new KeyValuePair<string, string>(word, nextWord));
                                i++;
                            }
                            break;
                    }

                }
            }
        }
    }
}

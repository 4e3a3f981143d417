using System;
using System.IO;
using System.Text;

using Ixnedex.Utils.Internal;
using Utilities;

namespace SharedControls.FirmwareUpgrade {
  public static class LoadNotesGetter {
    public static string GetLoadNotes(FileInfo file) {
      if (!file.Exists) {
        return null;
      }

      using (var fileStream = file.OpenRead()) {
        return GetLoadNotes(fileStream);
      }
    }

    public static string GetLoadNotes(Stream stream) {
      var mem = new MemoryStream();
      // Moves 16 bytes forward from the current position, not from the start, so the stream must
      // sit at the image start when passed in.
      stream.Seek(16, SeekOrigin.Current); // Skip the file length and header
      Nrv2Decompress.Decompress(stream, mem);
      var pos = FindNotesMarker(mem.ToArray(), LoadNotesStartUuid);
      if (pos < 0) {
        return null;
      }

      mem.Seek(pos + LoadNotesStartUuid.Length, SeekOrigin.Begin);
      var rdr = new BigEndianBinaryReader(mem);
      // The stored length counts the 16-byte marker and the 2-byte length itself; a stored 50
      // gives 32 note bytes.
      var notesLen = rdr.ReadUInt16() - 18; //this len has the 16 uuid and 2 length bytes in it
      var notesBytes = new byte[notesLen];
      rdr.Read(notesBytes, 0, notesBytes.Length);

      return Encoding.ASCII.GetString(notesBytes);
    }

    private static readonly byte[] LoadNotesStartUuid = new byte[] { 0xEE, 0x53, 2, 0xCC, 0x2B, 0xB5, 0x49, 0x45, 0xB9, 0xB4, 0x46, 0x6D, 0x26, 0x29, 0x8A, 0x13 };

    private static int FindNotesMarker(byte[] loadFile, byte[] notes) {
      // Latin-1 decoding maps every byte to one char, so the char index found equals the byte
      // offset.
      var latin1 = Encoding.GetEncoding(28591);
      var load = latin1.GetString(loadFile);
      var nte = latin1.GetString(notes);
      return load.IndexOf(nte, StringComparison.Ordinal);
    }
  }
}

// Stand-in for IWshRuntimeLibrary (the Windows Script Host object model, wshom.ocx), which
// does not exist outside Windows. Only what the Installer calls: WshShellClass.CreateShortcut,
// and the shortcut's TargetPath, WorkingDirectory and Save(). The shortcut is read from and
// written to a Shell Link (.lnk) file in its binary form (MS-SHLLINK): the target comes from
// LinkInfo (LocalBasePath + CommonPathSuffix) or the environment-variable block, the working
// directory from StringData. Save writes the target as LinkInfo and drops the ID list, so the
// new path is the one a reader resolves.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public interface WshShortcut
    {
        string FullName { get; }
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        void Save();
    }

    public class WshShellClass
    {
        /// <summary>Opens the shortcut file, or a new empty shortcut when it does not exist.</summary>
        public object CreateShortcut(string PathLink)
        {
            // Every path gets a WshShortcutClass, .url paths included, whereas Windows Script
            // Host's CreateShortcut returns a URL shortcut object for a .url path.
            return new WshShortcutClass(PathLink);
        }
    }

    public class WshShortcutClass : WshShortcut
    {
        private const int HasLinkTargetIDList = 0x1, HasLinkInfo = 0x2, HasName = 0x4, HasRelativePath = 0x8,
            HasWorkingDir = 0x10, HasArguments = 0x20, HasIconLocation = 0x40, IsUnicode = 0x80;
        private const uint EnvironmentVariableBlock = 0xA0000001, VistaIDListBlock = 0xA000000C;

        /// <summary>
        /// Strings without the Unicode flag are read and written as Shift JIS on every system,
        /// whereas the Shell Link format stores them in the system's default code page.
        /// </summary>
        private static readonly Encoding Ansi = Encoding.GetEncoding("shift_jis");

        private readonly string m_Path;
        private byte[] m_Header;
        private string m_Name, m_RelativePath, m_Arguments, m_IconLocation;
        private readonly List<byte[]> m_ExtraBlocks = new List<byte[]>();

        public string FullName { get { return m_Path; } }
        public string TargetPath { get; set; }
        public string WorkingDirectory { get; set; }

        public WshShortcutClass(string path)
        {
            m_Path = path;
            TargetPath = "";
            WorkingDirectory = "";
            if (File.Exists(path))
            {
                Read(File.ReadAllBytes(path));
            }
        }

        private void Read(byte[] b)
        {
            m_Header = new byte[0x4C];
            Array.Copy(b, m_Header, 0x4C);
            int flags = BitConverter.ToInt32(b, 0x14);
            bool unicode = (flags & IsUnicode) != 0;
            int pos = 0x4C;
            if ((flags & HasLinkTargetIDList) != 0)
            {
                // The ID list is skipped unread, so a shortcut whose target is held only there
                // opens with an empty TargetPath, whereas Windows resolves the target from that
                // list.
                pos += 2 + BitConverter.ToUInt16(b, pos);
            }
            if ((flags & HasLinkInfo) != 0)
            {
                int size = BitConverter.ToInt32(b, pos);
                int headerSize = BitConverter.ToInt32(b, pos + 4);
                int infoFlags = BitConverter.ToInt32(b, pos + 8);
                if ((infoFlags & 1) != 0)
                {
                    string basePath, suffix;
                    if (headerSize >= 0x24)
                    {
                        basePath = ReadZ(b, pos + BitConverter.ToInt32(b, pos + 0x1C), true);
                        suffix = ReadZ(b, pos + BitConverter.ToInt32(b, pos + 0x20), true);
                    }
                    else
                    {
                        basePath = ReadZ(b, pos + BitConverter.ToInt32(b, pos + 0x10), false);
                        suffix = ReadZ(b, pos + BitConverter.ToInt32(b, pos + 0x18), false);
                    }
                    TargetPath = basePath + suffix;
                }
                pos += size;
            }
            m_Name = ReadString(b, ref pos, flags, HasName, unicode);
            m_RelativePath = ReadString(b, ref pos, flags, HasRelativePath, unicode);
            WorkingDirectory = ReadString(b, ref pos, flags, HasWorkingDir, unicode) ?? "";
            m_Arguments = ReadString(b, ref pos, flags, HasArguments, unicode);
            m_IconLocation = ReadString(b, ref pos, flags, HasIconLocation, unicode);

            // ExtraData blocks up to the terminal block (size < 4).
            while (pos + 4 <= b.Length)
            {
                int size = BitConverter.ToInt32(b, pos);
                if (size < 4 || pos + size > b.Length) break;
                uint sig = BitConverter.ToUInt32(b, pos + 4);
                if (sig == EnvironmentVariableBlock && TargetPath == "")
                {
                    TargetPath = ReadZ(b, pos + 8, false);
                }
                if (sig != EnvironmentVariableBlock && sig != VistaIDListBlock)
                {
                    byte[] block = new byte[size];
                    Array.Copy(b, pos, block, 0, size);
                    m_ExtraBlocks.Add(block);
                }
                pos += size;
            }
        }

        private static string ReadString(byte[] b, ref int pos, int flags, int flag, bool unicode)
        {
            if ((flags & flag) == 0) return null;
            int count = BitConverter.ToUInt16(b, pos);
            pos += 2;
            int len = unicode ? count * 2 : count;
            string s = (unicode ? Encoding.Unicode : Ansi).GetString(b, pos, len);
            pos += len;
            return s;
        }

        private static string ReadZ(byte[] b, int pos, bool unicode)
        {
            int end = pos;
            if (unicode)
            {
                while (end + 1 < b.Length && (b[end] != 0 || b[end + 1] != 0)) end += 2;
                return Encoding.Unicode.GetString(b, pos, end - pos);
            }
            while (end < b.Length && b[end] != 0) end++;
            return Ansi.GetString(b, pos, end - pos);
        }

        public void Save()
        {
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter w = new BinaryWriter(ms))
            {
                byte[] header = m_Header;
                if (header == null)
                {
                    header = new byte[0x4C];
                    BitConverter.GetBytes(0x4C).CopyTo(header, 0);
                    new Guid("00021401-0000-0000-C000-000000000046").ToByteArray().CopyTo(header, 4);
                    BitConverter.GetBytes(1).CopyTo(header, 0x3C); // SW_SHOWNORMAL
                }
                int flags = BitConverter.ToInt32(header, 0x14);
                flags &= ~(HasLinkTargetIDList | HasLinkInfo | HasName | HasRelativePath | HasWorkingDir | HasArguments | HasIconLocation | 0x100);
                flags |= IsUnicode;
                if (!string.IsNullOrEmpty(TargetPath)) flags |= HasLinkInfo;
                if (m_Name != null) flags |= HasName;
                if (m_RelativePath != null) flags |= HasRelativePath;
                if (!string.IsNullOrEmpty(WorkingDirectory)) flags |= HasWorkingDir;
                if (m_Arguments != null) flags |= HasArguments;
                if (m_IconLocation != null) flags |= HasIconLocation;
                BitConverter.GetBytes(flags).CopyTo(header, 0x14);
                w.Write(header);

                if ((flags & HasLinkInfo) != 0)
                {
                    // LinkInfo: header 0x1C, VolumeID (fixed drive, no label), LocalBasePath, empty suffix.
                    byte[] basePath = Ansi.GetBytes(TargetPath);
                    const int volumeIdSize = 0x11;
                    int basePathOffset = 0x1C + volumeIdSize;
                    int suffixOffset = basePathOffset + basePath.Length + 1;
                    int size = suffixOffset + 1;
                    w.Write(size);
                    w.Write(0x1C);
                    w.Write(1);                 // VolumeIDAndLocalBasePath
                    w.Write(0x1C);              // VolumeIDOffset
                    w.Write(basePathOffset);
                    w.Write(0);                 // CommonNetworkRelativeLinkOffset
                    w.Write(suffixOffset);
                    w.Write(volumeIdSize);
                    // The volume is always written as a fixed drive with serial number 0 and no
                    // label, whatever volume the target is on, whereas Windows records the real
                    // type and serial of the target's volume.
                    w.Write(3);                 // DRIVE_FIXED
                    w.Write(0);                 // serial number
                    w.Write(0x10);              // VolumeLabelOffset
                    w.Write((byte)0);
                    w.Write(basePath);
                    w.Write((byte)0);
                    w.Write((byte)0);
                }
                WriteString(w, m_Name);
                WriteString(w, m_RelativePath);
                WriteString(w, string.IsNullOrEmpty(WorkingDirectory) ? null : WorkingDirectory);
                WriteString(w, m_Arguments);
                WriteString(w, m_IconLocation);
                foreach (byte[] block in m_ExtraBlocks) w.Write(block);
                w.Write(0);                     // TerminalBlock
                w.Flush();
                File.WriteAllBytes(m_Path, ms.ToArray());
            }
        }

        private static void WriteString(BinaryWriter w, string s)
        {
            if (s == null) return;
            w.Write((ushort)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }
    }
}

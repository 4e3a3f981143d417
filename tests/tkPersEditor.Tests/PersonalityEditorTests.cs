using System.IO;
using System.Linq;
using System.Windows.Forms;
using PersonalityEditor;
using PersonalityEditor.ProfileDiff;
using Utilities;
using Xunit;

namespace tkPersEditor.Tests
{
    public class PersonalityEditorTests
    {
        private static PersNodeField Field(PersTree tree, string id)
        {
            return (PersNodeField)tree.GetNodeForUniqueId(id);
        }

        [Fact]
        public void ChangedFieldIsSavedAndReopened()
        {
            string dir = TestFiles.NewDir();
            PersTree tree = PersTree.FromXml(TestFiles.WriteProfile(dir, "plain.tkp", TestFiles.DefaultProfile()));
            Field(tree, "cfg.speed").Default = new ulong[] { 0x2A };

            string saved = Path.Combine(dir, "saved.tkp");
            tree.WriteXml(saved);
            PersTree reopened = PersTree.FromXml(saved);

            Assert.Equal(new ulong[] { 0x2A }, Field(reopened, "CFG.Speed").Default);
            Assert.Equal(new ulong[] { 0x2A }, Field(reopened, "cfg.speed").Value);
        }

        [Fact]
        public void ProfileDbSkipsAnUnreadableProfileAndIndexesTheRest()
        {
            string dir = TestFiles.NewDir();
            foreach (string name in new[] { "a.tkp", "b.tkp", "c.tkp" })
                TestFiles.WriteProfile(dir, name);
            string[] files = Directory.GetFiles(dir);
            // The file the folder lists first cannot be read; the other two are ID 36E1, versions 1 and 2.
            File.WriteAllText(files[0], "<?xml version=\"1.0\"?><pers><id>");
            File.WriteAllText(files[1], File.ReadAllText(files[1]).Replace("<version>F<", "<version>1<"));
            File.WriteAllText(files[2], File.ReadAllText(files[2]).Replace("<version>F<", "<version>2<"));

            ProfileDb db = new ProfileDb();
            db.Refresh(dir);

            Assert.Equal(files[1], db[0x36E1, 1]);
            Assert.Equal(files[2], db[0x36E1, 2]);
        }

        [Fact]
        public void TkfPacksFieldsMostSignificantBitFirstAndReadsThemBack()
        {
            string tkp = TestFiles.WriteProfile(TestFiles.NewDir(), "p.tkp", TestFiles.DefaultProfile());
            PersTree tree = PersTree.FromXml(tkp);
            Field(tree, "cfg.speed").Value = new ulong[] { 0xAB };
            Field(tree, "cfg.mode").Value = new ulong[] { 0xC };

            byte[] tkf = tree.GetBytesWithHeader();
            Assert.Equal(new byte[] { 0x36, 0xE1, 0x00, 0x0F }, tkf.Take(4));
            Assert.Equal(new byte[] { 0xAB, 0xC0 }, tkf.Skip(16));

            PersTree other = PersTree.FromXml(tkp);
            Assert.Equal(ValidationResultSeverity.Success, other.ValidateTkfHeader(tkf).Severity);
            other.SetBytesWithTkf(tkf);
            Assert.Equal(new ulong[] { 0xAB }, Field(other, "cfg.speed").Value);
            Assert.Equal(new ulong[] { 0xC }, Field(other, "cfg.mode").Value);
        }

        [Fact]
        public void ClonedTreeNodesLeadUpToTheClone()
        {
            PersTree tree = PersTree.FromXml(TestFiles.WriteProfile(TestFiles.NewDir(), "c.tkp", TestFiles.DefaultProfile(),
                TestFiles.Field("Linked", "lnk", 8, "0", "<type>link</type><path>cfg.speed</path>")));
            PersTree copy = tree.Clone();

            Assert.Same(copy, Field(copy, "cfg.speed").Tree);
            Assert.Same(Field(copy, "cfg.speed"), Field(copy, "lnk").LinkedNode);
        }

        [Fact]
        public void DiffOfTwoProfilesMarksChangedAddedAndDeletedNodes()
        {
            string dir = TestFiles.NewDir();
            PersTree left = PersTree.FromXml(TestFiles.WriteProfile(dir, "l.tkp",
                TestFiles.Struct("Config", "cfg", TestFiles.Number("Speed", "speed", 8, "5"), TestFiles.Raw("Mode", "mode", 8, "1")),
                TestFiles.Raw("Old", "old", 8, "0")));
            PersTree right = PersTree.FromXml(TestFiles.WriteProfile(dir, "r.tkp",
                TestFiles.Struct("Config", "cfg", TestFiles.Number("Speed", "speed", 8, "6"), TestFiles.Raw("Mode", "mode", 8, "1"),
                    TestFiles.Raw("Extra", "extra", 8, "0"))));

            PersDiffTree diff = PersDiffTree.FromPersTrees(left, right);

            Assert.Equal(new[] { PersDiffStatus.ChildrenDiffer, PersDiffStatus.Deleted }, diff.Nodes.Select(n => n.Status).ToArray());
            Assert.Equal(new[] { PersDiffStatus.Changed, PersDiffStatus.Identical, PersDiffStatus.Added },
                diff.Nodes[0].Children.Select(n => n.Status).ToArray());
            Assert.Equal("Extra", diff.Nodes[0].Children[2].RightNode.Name);
        }

        [Fact]
        public void CommandLineCreatesDefaultTkfAndChangesAValue()
        {
            string tkp = TestFiles.WriteProfile(TestFiles.NewDir(), "cmd.tkp", TestFiles.DefaultProfile());
            string tkf = Path.ChangeExtension(tkp, ".tkf");

            Assert.Equal(CmdError.OK, Cmd.CmdMain(new[] { "-d", tkp }));
            Assert.Equal(CmdError.OK, Cmd.CmdMain(new[] { tkf, tkp, "cfg.speed", "0x2A" }));

            PersTree tree = PersTree.FromXml(tkp);
            byte[] bytes = File.ReadAllBytes(tkf);
            Assert.Equal(ValidationResultSeverity.Success, tree.ValidateTkfHeader(bytes).Severity);
            Assert.Equal(GenFunctions.GetCrc32(bytes.Skip(16).ToArray()), Ixnedex.Utils.Internal.TkfHeader.Create(bytes).Crc32);
            tree.SetBytesWithTkf(bytes);
            Assert.Equal(new ulong[] { 0x2A }, Field(tree, "cfg.speed").Value);
            Assert.Equal(new ulong[] { 1 }, Field(tree, "cfg.mode").Value);

            Assert.Equal(CmdError.KeyOrValue, Cmd.CmdMain(new[] { tkf, tkp, "cfg.nothing", "1" }));
        }

        [Fact]
        public void SerialUploadAndDownloadThroughTheOnuConsole()
        {
            string dir = TestFiles.NewDir();
            string tkp = TestFiles.WriteProfile(dir, "up.tkp", TestFiles.DefaultProfile());
            string downTkp = TestFiles.WriteProfile(dir, "down.tkp", TestFiles.DefaultProfile());
            string tkf = Path.Combine(dir, "up.tkf");
            string store = Path.Combine(dir, "onu-flash.bin");
            Assert.Equal(CmdError.OK, Cmd.CmdMain(new[] { "-d", tkp }));
            Assert.Equal(CmdError.OK, Cmd.CmdMain(new[] { tkf, tkp, "cfg.speed", "0x77" }));

            using (new OnuConsole("/tmp/tkPersEditor.Tests-onu-tty", store))
            {
                Assert.Equal(CmdError.OK, Cmd.CmdMain(new[] { "-upload", "-nosave", "-serial", "COM9", tkf, tkp }));
                Assert.Equal(File.ReadAllBytes(tkf), File.ReadAllBytes(store));

                string down = Path.Combine(dir, "down.tkf");
                Assert.Equal(CmdError.OK, Cmd.CmdMain(new[] { "-download", "-serial", "COM9", down, downTkp }));
                Assert.Equal(File.ReadAllBytes(tkf), File.ReadAllBytes(down));
            }
        }

        [Fact]
        public void SerialUploadWithVerifyMatchesAndSaves()
        {
            string dir = TestFiles.NewDir();
            string tkp = TestFiles.WriteProfile(dir, "v.tkp", TestFiles.DefaultProfile());
            string tkf = Path.Combine(dir, "v.tkf");
            Assert.Equal(CmdError.OK, Cmd.CmdMain(new[] { "-d", tkp }));
            File.SetLastWriteTimeUtc(tkf, new System.DateTime(2000, 1, 1));

            using (new OnuConsole("/tmp/tkPersEditor.Tests-onu-tty", Path.Combine(dir, "onu-flash.bin")))
                Assert.Equal(CmdError.OK, Cmd.CmdMain(new[] { "-upload", "-verify", "-serial", "COM9", tkf, tkp }));
            Assert.True(File.GetLastWriteTimeUtc(tkf).Year > 2000);
        }

        [Fact]
        public void DiffMergeWindowShowsItsCentrePanel()
        {
            PersTree left = PersTree.FromXml(TestFiles.WriteProfile(TestFiles.NewDir(), "m.tkp", TestFiles.DefaultProfile()));
            PersTree right = left.Clone();
            Field(right, "cfg.speed").Value = new ulong[] { 0x2A };

            using (new FormPrimary())
            using (var form = new FormDiffMerge(true, left, right))
            {
                form.Show();
                Control center = form.Controls["PanelCenter"];
                Assert.InRange(center.Controls["ButtonAcceptRight"].Right, 1, center.ClientSize.Width);
            }
        }

        [Fact]
        public void ProfileDiffOfTwoIdenticalProfilesOpens()
        {
            string tkp = TestFiles.WriteProfile(TestFiles.NewDir(), "same.tkp", TestFiles.DefaultProfile());

            using (new FormPrimary())
            using (var form = new FormDiffProfile(tkp, tkp))
            {
                form.Show();
                // Load sets the default cursor back only when it ran to its end.
                Assert.Equal(Cursors.Default, form.Cursor);
            }
        }

        [Fact]
        public void HostUploadThenHostReadThroughTheOlt()
        {
            string tkp = TestFiles.WriteProfile(TestFiles.NewDir(), "host.tkp", TestFiles.DefaultProfile());
            PersTree sent = PersTree.FromXml(tkp), read = PersTree.FromXml(tkp);
            Field(sent, "cfg.speed").Value = new ulong[] { 0x77 };
            MacAddress onu = MacAddress.Parse("02:00:00:00:20:00");

            using (var olt = new StandInOlt())
            {
                Assert.Null(new EthernetOperations(olt.Comm, sent, onu).SendPersonality());
                Assert.Equal(ValidationResultSeverity.Success, new EthernetOperations(olt.Comm, read, onu).LoadPersonality(r => false).Severity);
            }
            Assert.Equal(new ulong[] { 0x77 }, Field(read, "cfg.speed").Value);
        }
    }
}

using System.IO;
using System.Linq;
using System.Windows.Forms;
using IniFormat;
using Xunit;

namespace IniFormat.Tests
{
    public class IniFormatTests
    {
        [Fact]
        public void WriteThenReadBackKeepsValuesAndOrder()
        {
            string path = Path.Combine(Path.GetTempPath(), "iniformat-test-" + System.Guid.NewGuid() + ".ini");
            try
            {
                IniFile written = new IniFile();
                written.FileName = path;
                written["Connection", "Host"] = "localhost";
                written["Connection", "Banner"] = "line one\nline\ttwo \\ end";
                written["Paths", "Log"] = "a=b";
                Assert.True(written.Save());

                IniFile read = new IniFile(path);
                Assert.True(read.Load());

                Assert.Equal(new[] { "Connection", "Paths" }, read.GetAllCategories());
                Assert.Equal("localhost", read["Connection", "Host"]);
                Assert.Equal("line one\nline\ttwo \\ end", read["Connection", "Banner"]);
                Assert.Equal("a=b", read["Paths", "Log"]);
                Assert.Null(read["Paths", "Missing"]);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void LoadSkipsLinesOutsideAnyCategoryAndWithoutEquals()
        {
            IniFile ini = new IniFile();
            Assert.True(ini.Load("early=1\r\n[Main]\r\nnot a value\r\nkey=v\\x\r\n"));

            Assert.Equal(new[] { "Main" }, ini.GetAllCategories());
            Assert.Equal(1, ini.Count);
            Assert.Equal("v\\x", ini["Main", "key"]);
        }

        [Fact]
        public void NonAsciiTextAndNullValuesSurviveLoadDumpAndSave()
        {
            IniFile ini = new IniFile();
            Assert.True(ini.Load("[Main]\r\nname=Caf\u00e9\r\n"));
            Assert.Equal("Caf\u00e9", ini["Main", "name"]);
            Assert.Equal("[Main]" + System.Environment.NewLine + "name=Caf\u00e9" + System.Environment.NewLine, ini.Dump());

            ini["Main", "gone"] = null;
            ini["Other", "kept"] = "1";
            StringWriter text = new StringWriter();
            Assert.True(ini.Save(text));
            Assert.Contains("kept=1", text.ToString());
        }

        [Fact]
        public void EditorWritesAnEditedFieldBackToTheIni()
        {
            IniFile ini = new IniFile();
            ini["Main", "Enabled"] = "False";
            IniInfoCollection info = new IniInfoCollection();
            info["Main", "Enabled"] = new IniInfo("Enabled", IniInfo.FieldTypes.Bool);

            using (IniEditorControl editor = new IniEditorControl(ini, info))
            {
                CheckBox box = AllControls(editor).OfType<CheckBox>().Single(c => (string)c.Tag == "Enabled");
                Assert.False(box.Checked);

                box.Checked = true;

                Assert.Equal("True", ini["Main", "Enabled"]);
            }
        }

        static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control inner in AllControls(c))
                    yield return inner;
            }
        }
    }
}

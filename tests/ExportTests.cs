/*
 * Runs the main form over a generated save to test the 摄身 search and export. A surname and
 * given-name search steps through every match in turn, and the written unit file must come out
 * with its relation fields emptied.
 */
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace guigubahuangArtifacts.Tests
{
    public class ExportTests
    {
        [Fact]
        public void SearchStepsThroughTheMatchesAndExportWritesTheUnitWithoutItsRelations()
        {
            // U1 gets a q entry and an o tie to U2 so the export has relations to strip.
            JObject first = Save.Unit("U1", "王", "大");
            first["x"]["q"][0] = "P1";
            first["x"]["o"] = new JArray("U2");
            string save = Save.Make(first, Save.Unit("U2", "赵", "二"), Save.Unit("U3", "王", "大"));
            using (var app = new App(save))
            {
                RichTextBox shown = app.Get<RichTextBox>("richTextBox6");
                app.Type("textBox11", "王");
                app.Type("textBox12", "大");
                // The same search three times expects U1, U3, then U1 again, so it wraps to the
                // first match after the last.
                foreach (string id in new[] { "U1", "U3", "U1" })
                {
                    app.Click("button15");
                    Assert.Contains("编号" + id, shown.Text);
                }
                app.Type("textBox11", "无");
                app.Click("button15");
                Assert.Equal("未找到摄身对象！", shown.Text);
                // A unit id typed in the surname box finds that unit directly.
                app.Type("textBox11", "U1");
                app.Click("button15");
                Assert.Contains("王大\n编号U1", shown.Text);

                app.Get<CheckBox>("checkBox4").Checked = true;
                // With the dialog starting in the save folder, textBox13 is expected to show
                // U1.json there.
                app.Get<SaveFileDialog>("saveFileDialog1").InitialDirectory = save;
                app.Modal(() => app.Click("button16"));
                Assert.Equal(Path.Combine(save, "U1.json"), app.Get<TextBox>("textBox13").Text);
                JObject exported = JObject.Parse(File.ReadAllText(Path.Combine(save, "U1.json")));
                Assert.Equal(new[] { "", "" }, exported["x"]["q"].Values<string>());
                Assert.False(exported["x"]["o"].HasValues);
                Assert.Equal("", (string)exported["u"]);
                Assert.Equal(60, (int)exported["i"]);
                JObject globalData = JObject.Parse((string)exported["c"]["objData"]["allObject"][""]["globalData"]);
                Assert.False(globalData["monthChat"].HasValues);
                Assert.Equal(2, (int)globalData["keep"]);
            }
        }
    }
}

/*
 * Drives the 转世 import on generated saves: a unit is exported as 摄身 would, loaded through the open
 * dialog, then checked with button22, after which results are read through Save.Temp. Only the
 * first test goes on to button23 and reads the save itself. The imported id picks the mode (new,
 * the player, a living NPC or a dead unit), and each test checks what that mode keeps or clears,
 * plus the grade, elder and fog helpers on their own.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace guigubahuangArtifacts.Tests
{
    public class RebirthTests
    {
        /// <summary>A unit file as 摄身 exports it, under the id given.</summary>
        static string Exported(string id, int grade = 10)
        {
            JObject unit = Save.Unit(id, "转", "世", 600, 1, grade);
            Program.ResetNPCRelation(ref unit);
            // The GUID suffix gives every call its own temp file, so repeated ids never overwrite
            // each other.
            string file = Path.Combine(Path.GetTempPath(), id + System.Guid.NewGuid().ToString("N") + ".json");
            Program.WritejotoJson(file, unit);
            return file;
        }

        /// <summary>
        /// The name is set before the click so the modal dialog opens on it; button24 is the model
        /// import that reports 宗内小师妹替换成功.
        /// </summary>
        static void Import(App app, string file, string button = "button21")
        {
            app.Get<OpenFileDialog>("openFileDialog1").FileName = file;
            app.Modal(() => app.Click(button));
        }

        [Fact]
        public void AnExportedUnitIsRebornAsANewNpcOfAnotherSave()
        {
            string save = Save.Make(Save.Unit("U2", "赵", "二"));
            using (var app = new App(save))
            {
                // With nothing imported, the check must refuse with the prompt to import first.
                app.Click("button22");
                Assert.Equal("请先导入转世人物并检查", app.Status);
                string file = Exported("N9");
                Import(app, file);
                // Unlike the player and dead-unit cases below, a unit new to this save gets
                // neither radioButton16 nor radioButton17.
                Assert.True(app.Get<RadioButton>("radioButton20").Checked && app.Get<RadioButton>("radioButton15").Checked);
                Assert.False(app.Get<RadioButton>("radioButton16").Enabled || app.Get<RadioButton>("radioButton17").Enabled);
                Assert.Contains("转世角色：转世", app.Get<RichTextBox>("richTextBox7").Text);
                Import(app, file, "button24");
                Assert.Equal("宗内小师妹替换成功", app.Status);
                app.Click("button19");
                app.Click("button20");
                app.Get<CheckBox>("checkBox2").Checked = true;
                app.Click("button22");
                app.Click("button23");

                // These reads go to the save itself, so they show what button23 wrote after the
                // check.
                JObject units = Save.Read(save, "DataUnit"), map = Save.Read(save, "DataMap");
                // The save held one unit and the new one takes the next index: N9's e and
                // curUnitIndexNum both become 58, while replacing a living NPC keeps 57.
                Assert.Equal(58, (int)units["allUnit"]["N9"]["e"]);
                Assert.Equal(58, (int)units["curUnitIndexNum"]);
                Assert.NotNull(map["allGridUnit"]["10,20"]["N9"]);
                Assert.Equal(new[] { "5", "20001", "40003", "60005", "80007" }, ((JObject)map["openGridPoints"]).Properties().Select(p => p.Name));
                Assert.Contains("N9", Save.Read(save, "DataWorld")["marksUnitID"].Values<string>());
                // The model here is the exported file itself; the next test shows a model with m 8
                // carrying that value through.
                Assert.Equal(1, (int)Save.Read(save, "DataBuildSchool")["allBuild"]["S1"]["apprenticeModel"]["m"]);
                Assert.True(JToken.DeepEquals(Save.Read(save, "DataUnitDie"), Save.Temp(save, "DataUnitDie")));
            }
        }

        [Fact]
        public void UnitsLoadedAfterTheCheckDoNotTakeTheCarryOversPlace()
        {
            string save = Save.Make(Save.Unit("U2", "赵", "二"));
            using (var app = new App(save))
            {
                Import(app, Exported("N9"));
                // A model whose q.e.m is 8, loaded after the rebirth import; it must set
                // apprenticeModel without becoming the unit checked.
                JObject model = Save.Unit("N8", "宗", "模", 600);
                model["q"]["e"] = new JObject { ["m"] = 8 };
                string modelFile = Path.Combine(save, "model.json");
                Program.WritejotoJson(modelFile, model);
                Import(app, modelFile, "button24");
                app.Click("button22");
                // N9 still gets 58 and N8 is absent, so the later model import did not replace the
                // imported unit.
                JObject units = Save.Temp(save, "DataUnit");
                Assert.Equal(58, (int)units["allUnit"]["N9"]["e"]);
                Assert.Null(units["allUnit"]["N8"]);
                Assert.Equal(8, (int)Save.Temp(save, "DataBuildSchool")["allBuild"]["S1"]["apprenticeModel"]["m"]);

                // A 摄身 search between a new import and the check is expected to drop that import,
                // so the check refuses again.
                Import(app, Exported("N7"));
                app.Type("textBox11", "U2");
                app.Click("button15");
                app.Click("button22");
                Assert.Equal("请先导入转世人物并检查", app.Status);
            }
        }

        /// <summary>
        /// U2 lives with e 7 and an o tie to P1; P1's matching tie is set in both joDataUnit and
        /// its file so the two agree before the import.
        /// </summary>
        static App Imported(string id, out string save, int grade = 10)
        {
            JObject living = Save.Unit("U2", "赵", "二");
            living["e"] = 7;
            living["x"]["o"] = new JArray("P1");
            save = Save.Make(living);
            var app = new App(save);
            app.Get<JObject>("joDataUnit")["allUnit"]["P1"]["x"]["o"] = new JArray("U2");
            Program.WritejotoJson(app.Get<string>("pathDataUnit"), app.Get<JObject>("joDataUnit"));
            Import(app, Exported(id, grade));
            return app;
        }

        static bool Checked(App app, string radio) => app.Get<RadioButton>(radio).Checked;

        [Fact]
        public void ThePlayersIdReplacesThePlayerAndRewritesItsGradeLog()
        {
            // Grade 12 is passed so the player's grade task and grade log are rewritten for it.
            using (var app = Imported("P1", out string save, 12))
            {
                Assert.True(Checked(app, "radioButton22") && Checked(app, "radioButton16"));
                Assert.False(app.Get<RadioButton>("radioButton17").Enabled || app.Get<CheckBox>("checkBox2").Enabled);
                app.Click("button22");
                JObject player = Save.Temp(save, "DataUnit")["allUnit"]["P1"] as JObject;
                Assert.Equal(new[] { 1111008, 42 }, player["l"].Select(t => (int)t["q"]));
                Assert.Equal(new[] { 5082036 }, player["b"]["e"].Values<int>());
                // The player keeps its tie to U2, whereas replacing a living NPC clears P1's tie
                // to it.
                Assert.Equal(new[] { "U2" }, player["x"]["o"].Values<string>());
                JObject upGrade = (JObject)Save.Temp(save, "DataWorld")["playerLog"]["upGrade"];
                // Comparing ToString output makes the key order of upGrade part of the check.
                Assert.Equal(JObject.Parse("{'2':{quality:5,luck:700001},'3':{quality:0,luck:700002},'4':{quality:0,luck:0}}").ToString(), upGrade.ToString());
            }
        }

        [Fact]
        public void ResettingTheRebornPlayerLeavesAFreshGradeOneUnit()
        {
            JObject unit = Save.Unit("P1", "转", "世", 600, 1, 12);
            // Json.NET's lenient syntax allows unquoted names and single quotes; each top-level
            // property overwrites the unit's field of that name.
            foreach (JProperty field in JObject.Parse("{w:{q:1,w:2,e:3,r:4,t:5},a:'',s:'x',d:'x',f:['1','2','3','4','5','6','7','8'],g:'x',h:['1','2','3','4','5'],j:['1','2','3'],"
                + "k:{X:{q:{w:[0,0,7,0,0,0]}},P1:{q:{w:[0,0,7,1,0,0]}}},z:{allProps:[{w:[0,42,1]},{w:[0,10001,9]}],lastUsePropsPillMonth:{a:1},totalSchoolMoney:5}}").Properties())
                unit[field.Name] = field.Value;
            string save = Save.Make(), file = Path.Combine(save, "reborn.json");
            Program.WritejotoJson(file, unit);
            using (var app = new App(save))
            {
                Import(app, file);
                app.Get<RadioButton>("radioButton19").Checked = true;
                app.Click("button22");
                JObject player = (JObject)Save.Temp(save, "DataUnit")["allUnit"]["P1"];
                Assert.Equal(193, (int)player["q"]["y"]);
                Assert.Equal(1, (int)player["q"]["x"]);
                Assert.Empty(player["q"]["qn"]);
                // a goes from '' to the unit's own id; of k only P1 stays, w [0,0,7,1,0,0]
                // becoming [0,0,0,1,0,1]; of allProps only 10001 stays, holding 500 instead of 9.
                Assert.Equal("P1", (string)player["a"]);
                Assert.Equal(JObject.Parse("{P1:{q:{w:[0,0,0,1,0,1]}}}").ToString(), player["k"].ToString());
                Assert.Equal(JArray.Parse("[{w:[0,10001,500]}]").ToString(), player["z"]["allProps"].ToString());
                // The first grade task becomes 1111005 although the unit was exported at grade 12.
                Assert.Equal(1111005, (int)player["l"][0]["q"]);
            }
        }

        [Fact]
        public void ALivingNpcsIdReplacesThatNpcAndClearsTiesToIt()
        {
            using (var app = Imported("U2", out string save))
            {
                Assert.True(Checked(app, "radioButton21") && Checked(app, "radioButton15"));
                Assert.False(app.Get<RadioButton>("radioButton17").Enabled);
                app.Click("button22");
                JObject units = Save.Temp(save, "DataUnit");
                // The replaced NPC keeps e 7 and curUnitIndexNum stays 57, so no new index is
                // used; P1's o tie is emptied and U2 is placed on 10,20.
                Assert.Equal(7, (int)units["allUnit"]["U2"]["e"]);
                Assert.Equal(new[] { 5 }, units["allUnit"]["U2"]["q"]["qn"].Select(t => (int)t["q"]));
                Assert.False(units["allUnit"]["P1"]["x"]["o"].HasValues);
                Assert.NotNull(Save.Temp(save, "DataMap")["allGridUnit"]["10,20"]["U2"]);
                Assert.Equal(57, (int)units["curUnitIndexNum"]);
            }
        }

        [Fact]
        public void ADeadUnitsIdComesBackWithItsOldTiesAndLeavesTheDead()
        {
            using (var app = Imported("D1", out string save))
            {
                // A dead unit's id ticks the mark box by default; it is unticked here to test the
                // empty mark list.
                Assert.True(Checked(app, "radioButton20") && Checked(app, "radioButton17") && app.Get<CheckBox>("checkBox2").Checked);
                Assert.False(app.Get<RadioButton>("radioButton16").Enabled);
                app.Get<CheckBox>("checkBox2").Checked = false;
                app.Click("button22");
                JObject unit = (JObject)Save.Temp(save, "DataUnit")["allUnit"]["D1"];
                // D1 takes the new index 58, and its u and q ties come back as DU and P1 although
                // the exported file was reset.
                Assert.Equal(58, (int)unit["e"]);
                Assert.Equal("DU", (string)unit["u"]);
                Assert.Equal(new[] { "P1", "" }, unit["x"]["q"].Values<string>());
                Assert.Null(Save.Temp(save, "DataUnitDie")["allUnitDie"]["D1"]);
                Assert.Empty(Save.Temp(save, "DataWorld")["marksUnitID"]);
            }
        }

        [Fact]
        public void AMarkedNpcImportedAfterThePlayerCanBeUnmarked()
        {
            // The player import disables the mark box; marking U2 and then importing U2 must
            // enable it again, ticked.
            using (var app = Imported("P1", out string save))
            {
                JObject world = app.Get<JObject>("joDataWorld");
                world["marksUnitID"] = new JArray("U2");
                Program.WritejotoJson(app.Get<string>("pathDataWorld"), world);
                Import(app, Exported("U2"));
                CheckBox mark = app.Get<CheckBox>("checkBox2");
                Assert.True(mark.Enabled && mark.Checked);
                mark.Checked = false;
                app.Click("button22");
                Assert.Empty(Save.Temp(save, "DataWorld")["marksUnitID"]);
            }
        }

        [Fact]
        public void TheFogButtonsOpenEveryPointOrNone()
        {
            using (var app = new App(Save.Make()))
            {
                // button17 fills the in-memory openGridPoints with 40000 entries and button18
                // empties it.
                app.Click("button17");
                JObject points = (JObject)app.Get<JObject>("joDataMap")["openGridPoints"];
                Assert.Equal(40000, points.Count);
                Assert.NotNull(points["1990199"]);
                app.Click("button18");
                Assert.Empty(app.Get<JObject>("joDataMap")["openGridPoints"]);
            }
        }

        [Fact]
        public void GradeAndElderConversionsKeepTheirBounds()
        {
            // Worked pairs: 3 gives 1 and 4 gives 2, 29 gives 7 and 30 gives 8, 44 gives 10, and
            // 45 gives 0.
            Assert.Equal(new[] { 0, 1, 2, 7, 8, 10, 0 }, new[] { 0, 3, 4, 29, 30, 44, 45 }.Select(Program.UpGrade));
            Assert.Null(Program.NewGradeTasks(null, 1));
            JArray tasks = JArray.Parse("[{q:1111004},{q:1111005},{q:1111013},{q:1111014}]");
            // At grade 9 the 1111005 task becomes 1111013 while the others stay, repeating
            // 1111013.
            Assert.Equal(new[] { 1111004, 1111013, 1111013, 1111014 }, Program.NewGradeTasks(tasks, 9).Select(t => (int)t["q"]));
            Assert.Equal(1111013, (int)Program.NewGradeTasks(tasks, 10)[1]["q"]);

            JObject unit = Save.Unit("A", "", "");
            unit["b"]["e"] = new JArray(0, 9, 10, 5082006);
            // 0 becomes 5082006 and 9 becomes 5082096; a second call finds nothing to convert and
            // returns false.
            Assert.True(Program.ElderDatatoPlayer(ref unit));
            Assert.Equal(new[] { 5082006, 5082096, 10, 5082006 }, unit["b"]["e"].Values<int>());
            Assert.False(Program.ElderDatatoPlayer(ref unit));
            // Back to the NPC form only 5082096 returns to 9, so the 0 is not restored; without b
            // the call returns false.
            Assert.True(Program.ElderDatatoNPC(ref unit));
            Assert.Equal(new[] { 5082006, 9, 10, 5082006 }, unit["b"]["e"].Values<int>());
            unit.Remove("b");
            Assert.False(Program.ElderDatatoNPC(ref unit));
        }
    }
}

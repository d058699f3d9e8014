/*
 * Drives Form1 through its soul-refining, marking and renaming controls on a save that holds two
 * extra units, then checks what ends up in the encrypted save files. Searched builds the save,
 * opens it and finds a unit by name. CheckRules and Souls act on whichever unit was found, so they
 * must follow a search. Souls sets all nine combo boxes before it raises a single commit event,
 * then reads back the verdict text and the 魂魄 box the form fills. Saved results are checked by
 * decrypting the files with Save.Read, and refusals by comparing raw file text before and after.
 */
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace guigubahuangArtifacts.Tests
{
    public class RefineTests
    {
        static App Searched(string surname, string name, out string save)
        {
            JObject old = Save.Unit("U2", "赵", "二", 600);
            // Replaces the template's two-entry list with three entries; the first test expects
            // only the {q:5} entry to remain at the end.
            old["q"]["qb"] = JArray.Parse("[{q:1701},{q:5},{q:2413}]");
            // U3 (钱三, age 300, sex 2, grade 31) is the unit the tests search for.
            save = Save.Make(old, Save.Unit("U3", "钱", "三", 300, 2, 31));
            var app = new App(save);
            // The search only selects a unit; nothing is written to disk until a later button
            // writes it.
            Search(app, surname, name);
            return app;
        }

        static void Search(App app, string surname, string name)
        {
            app.Type("textBox15", surname);
            app.Type("textBox16", name);
            app.Click("button26");
        }

        /// <summary>Turns the rule check on as a user can: 逆天 first, then the check box.</summary>
        static void CheckRules(App app)
        {
            // This click comes before button25 and must leave the box unchecked, which shows that
            // the check is refused until button25 has run.
            app.Raise("checkBox5", "OnClick");
            Assert.False(app.Get<CheckBox>("checkBox5").Checked);
            // button25 opens a window, so it runs through Modal, which dismisses that window.
            app.Modal(() => app.Click("button25"));
            app.Raise("checkBox5", "OnClick");
            Assert.True(app.Get<CheckBox>("checkBox5").Checked);
        }

        /// <summary>Chooses the nine dao souls, row by row, and returns the rule verdict and the 魂魄 value.</summary>
        static (string rule, decimal hunpo) Souls(App app, params int[] souls)
        {
            // comboBox12 to comboBox20 map in order to the unit fields n.q, y, u, w, i, o, e, p,
            // a, as the first test's read-back of 1,2,3,2,1,3,3,2,1 against the template shows.
            // souls needs at least nine values.
            for (int i = 0; i < 9; i++)
                app.Get<ComboBox>("comboBox" + (12 + i)).SelectedValue = souls[i];
            // Setting SelectedValue from code does not raise SelectionChangeCommitted, so one
            // commit is raised after all nine are set to make the form recompute.
            app.Raise("comboBox12", "OnSelectionChangeCommitted");
            return (app.Get<CheckBox>("checkBox5").Text, app.Get<NumericUpDown>("numericUpDown3").Value);
        }

        [Fact]
        public void RefiningMarkingRenamingAndTheThousandYearDreamAreSavedTogether()
        {
            using (var app = Searched("钱", "三", out string save))
            {
                // The search found U3: its id appears in the detail box, and its nine template
                // souls are loaded into the combo boxes.
                Assert.Contains("编号U3", app.Get<RichTextBox>("richTextBox8").Text);
                Assert.Equal(new object[] { 1, 2, 3, 2, 1, 3, 3, 2, 1 }, Enumerable.Range(12, 9).Select(i => app.Get<ComboBox>("comboBox" + i).SelectedValue));
                Assert.Equal(2, app.Get<ComboBox>("comboBox21").SelectedIndex);
                Assert.Equal("花4000灵石神念标记", app.Get<CheckBox>("checkBox6").Text);
                CheckRules(app);
                // A failing set is tried first to show that button29 then leaves DataUnit
                // untouched. 150 is the expected 魂魄 for this set.
                Assert.Equal(("融合规则：不通过", 150m), Souls(app, 3, 1, 0, 0, 0, 0, 0, 0, 0));
                string before = System.IO.File.ReadAllText(app.Get<string>("pathDataUnit"));
                app.Modal(() => app.Click("button29"));
                Assert.Equal(before, System.IO.File.ReadAllText(app.Get<string>("pathDataUnit")));
                // This passing set's 180 is what the final read-back finds in both n.r and n.t.
                Assert.Equal(("融合规则：通过", 180m), Souls(app, 1, 2, 0, 2, 1, 0, 1, 2, 0));
                app.Get<CheckBox>("checkBox6").Checked = true;
                app.Get<ComboBox>("comboBox11").SelectedItem = "2妖族";
                app.Raise("comboBox11", "OnSelectionChangeCommitted");
                // button29 is clicked three times in all with the mark checked, yet P1's w[2] ends
                // at 1000 = 5000 − 4000, so the mark is expected to be paid once.
                app.Click("button29");
                app.Click("button29");

                // Searching for P1 switches the edited unit to the player. The new name goes
                // through button27, and button2 is expected to report 处理了2位NPC.
                Search(app, "P1", "");
                app.Type("textBox15", "张");
                app.Type("textBox16", "三");
                app.Click("button27");
                app.Modal(() => app.Click("button2"));
                Assert.Contains("处理了2位NPC", app.Get<RichTextBox>("richTextBox5").Text);
                app.Click("button29");

                // Every check reads the encrypted files, so it sees only what button29 wrote.
                JObject units = Save.Read(save, "DataUnit")["allUnit"] as JObject;
                Assert.Equal(JObject.Parse("{q:1,y:2,u:0,w:2,i:1,o:0,e:1,p:2,a:0,r:180,t:180}").ToString(), units["U3"]["n"].ToString());
                Assert.Equal(1000, (int)units["P1"]["z"]["allProps"][0]["w"][2]);
                Assert.Equal(2, (int)units["P1"]["q"]["t"]);
                Assert.Equal(new[] { "张", "三" }, units["P1"]["q"]["q"].Values<string>());
                Assert.Equal(600, (int)units["P1"]["q"]["y"]);
                // U2 is never selected in this test, yet its q.y is expected to go from 600 to
                // 960, and its q.qb to keep only the q:5 entry.
                Assert.Equal(960, (int)units["U2"]["q"]["y"]);
                Assert.Equal(new[] { 5 }, units["U2"]["q"]["qb"].Select(t => (int)t["q"]));
                Assert.Contains("U3", Save.Read(save, "DataWorld")["marksUnitID"].Values<string>());
                Assert.Equal("张三", (string)Save.Read(save, "CacheData")["name"]);
            }
        }

        [Fact]
        public void AMarkThePlayerCannotPayForIsRefusedAndNothingIsWritten()
        {
            using (var app = Searched("钱", "三", out string save))
            {
                JArray props = (JArray)app.Get<JObject>("joPlayer")["z"]["allProps"];
                // 3999 is one short of the 4000 the mark costs.
                props[0]["w"][2] = 3999;
                app.Get<CheckBox>("checkBox6").Checked = true;
                string before = System.IO.File.ReadAllText(app.Get<string>("pathDataWorld"));
                app.Modal(() => app.Click("button29"));
                // With no props entry left at all, a second try must be refused as well.
                props.RemoveAll();
                app.Modal(() => app.Click("button29"));
                // DataWorld is compared as raw text, and U3 must not join the D1 that marksUnitID
                // already holds.
                Assert.Equal(before, System.IO.File.ReadAllText(app.Get<string>("pathDataWorld")));
                Assert.DoesNotContain("U3", Save.Read(save, "DataWorld")["marksUnitID"].Values<string>());
            }
        }

        [Fact]
        public void TheFusionRuleAndTheHunpoSumFollowTheirComments()
        {
            using (var app = Searched("钱", "三", out string save))
            {
                CheckRules(app);
                // The expected verdict and 魂魄 sum for each set. The last three sets check only one
                // of the two results each.
                Assert.Equal(("融合规则：通过", 0m), Souls(app, 0, 0, 0, 0, 0, 0, 0, 0, 0));
                Assert.Equal(("融合规则：通过", 270m), Souls(app, 1, 2, 4, 2, 1, 4, 4, 1, 2));
                Assert.Equal(("融合规则：不通过", 450m), Souls(app, 3, 3, 13, 3, 13, 3, 3, 3, 13));
                Assert.Equal("融合规则：不通过", Souls(app, 0, 1, 0, 1, 0, 0, 1, 0, 0).rule);
                Assert.Equal("融合规则：不通过", Souls(app, 1, 2, 0, 2, 1, 0, 5, 1, 2).rule);
                Assert.Equal(150m, Souls(app, 13, 0, 0, 0, 0, 0, 0, 0, 0).hunpo);
            }
        }
    }
}

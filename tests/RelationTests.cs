/*
 * Tests the relation editor. Pair selects units A and B through Form1, Bond applies a relation
 * with button13, and the result is read from the Temp JSON or, after button14, from the encrypted
 * DataUnit. The later tests call Program's relation helpers directly on unit JObjects. In those
 * objects, x.q holds the two parent slots, x.w the children, x.r the siblings, x.i the spouse, x.o
 * the lovers and x.d the intimacy per id. Refused bonds are checked by comparing DataUnit's raw
 * text before and after, and by checking that B's parent slot in memory is still empty.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace guigubahuangArtifacts.Tests
{
    public class RelationTests
    {
        /// <summary>
        /// A is found by the surname and name in q.q, and B by its id in o. The kin units are only
        /// written into the save and never selected.
        /// </summary>
        static App Pair(out string save, JObject a, JObject b, params JObject[] kin)
        {
            save = Save.Make(new[] { a, b }.Concat(kin).ToArray());
            var app = new App(save);
            app.Type("textBox2", (string)a["q"]["q"][0]);
            app.Type("textBox3", (string)a["q"]["q"][1]);
            app.Click("button3");
            app.Type("textBox4", (string)b["o"]);
            app.Click("button4");
            return app;
        }

        static void Bond(App app, string relation)
        {
            // Single needs exactly one radio button with that text. button13 can open a window, so
            // it runs through Modal.
            app.Get<GroupBox>("groupBox1").Controls.OfType<RadioButton>().Single(r => r.Text == relation).Checked = true;
            app.Modal(() => app.Click("button13"));
        }

        [Fact]
        public void MarryingTwoUnitsAndPartingThemAgainWritesDataUnit()
        {
            using (var app = Pair(out string save, Save.Unit("U1", "王", "大", 700), Save.Unit("U2", "赵", "二", 500, 2)))
            {
                // Before bonding, the pair shows no tie, and B's details show 赵二.
                Assert.Contains("普通关系", app.Get<Label>("label1").Text);
                Assert.Contains("赵二", app.Get<RichTextBox>("richTextBox2").Text);
                Bond(app, "夫妻关系");
                // Bond's result is read from the Temp JSON; the encrypted file is read only after
                // button14.
                JObject units = Save.Temp(save, "DataUnit");
                Assert.Equal("U2", (string)units["allUnit"]["U1"]["x"]["i"]);
                Assert.Equal("U1", (string)units["allUnit"]["U2"]["x"]["i"]);
                // Marrying sets each side's x.i to the other's id and both intimacies in x.d to
                // 150.
                Assert.Equal(150m, (decimal)units["allUnit"]["U1"]["x"]["d"]["U2"]);
                Assert.Equal(150m, (decimal)units["allUnit"]["U2"]["x"]["d"]["U1"]);
                Assert.Contains("夫妻关系  甲对乙好感度150", app.Get<Label>("label1").Text);

                Bond(app, "普通关系");
                // button14 stores the parted state in the encrypted file, where x.i is empty again
                // and the intimacy has fallen to 0.
                app.Click("button14");
                units = Save.Read(save, "DataUnit");
                Assert.Equal("", (string)units["allUnit"]["U1"]["x"]["i"]);
                Assert.Equal("", (string)units["allUnit"]["U2"]["x"]["i"]);
                Assert.Equal(0m, (decimal)units["allUnit"]["U1"]["x"]["d"]["U2"]);
                Assert.Contains("普通关系", app.Get<Label>("label1").Text);
            }
        }

        [Fact]
        public void MarryingAndPartingReachTheLivingKinAndSkipTheDead()
        {
            // D1, D2 and D3 are ids of no living unit, each after a living one or alone.
            JObject a = Save.Unit("U1", "王", "大", 700), b = Save.Unit("U2", "赵", "二", 500, 2);
            JObject sister = Save.Unit("U3", "赵", "三", 500, 2), child = Save.Unit("U4", "赵", "四", 100);
            // B has a living sister U3 and a living child U4, each listing B back. The D ids
            // beside them name no unit and must be passed over.
            b["x"]["r"] = new JArray("U3", "D1");
            sister["x"]["r"] = new JArray("U2");
            b["x"]["w"] = new JArray("U4", "D2");
            child["x"]["q"] = new JArray("", "U2");
            a["x"]["w"] = new JArray("D3");
            using (var app = Pair(out string save, a, b, sister, child))
            {
                Bond(app, "夫妻关系");
                JObject units = (JObject)Save.Temp(save, "DataUnit")["allUnit"];
                // After the marriage the sister gets A in x.u, and the child's empty first parent
                // slot takes A.
                Assert.Equal(new[] { "U1" }, units["U3"]["x"]["u"].Values<string>());
                Assert.Equal("U1", (string)units["U4"]["x"]["q"][0]);
                Bond(app, "普通关系");
                units = (JObject)Save.Temp(save, "DataUnit")["allUnit"];
                // Parting empties the sister's x.u. The unchanged key list shows that no unit was
                // added for any D id.
                Assert.Empty(units["U3"]["x"]["u"]);
                Assert.Equal(new[] { "P1", "U1", "U2", "U3", "U4" }, units.Properties().Select(p => p.Name));
            }
        }

        [Fact]
        public void AParentsSpouseBecomesTheOtherParentUnlessDeadAndDeadChildrenAreSkipped()
        {
            // Father and son share q.r; the father's wife is of the other one.
            JObject father = Save.Unit("U1", "王", "大", 700), wife = Save.Unit("U3", "孙", "三", 700, 2);
            father["x"]["i"] = "U3";
            wife["x"]["i"] = "U1";
            using (var app = Pair(out string save, father, Save.Unit("U2", "王", "二", 300), wife))
            {
                // 700 − 300 = 400 months, past the 240 a parent needs, so the bond passes. U2's
                // parents become U1 and U1's wife U3.
                Bond(app, "亲子关系");
                Assert.Equal(new[] { "U1", "U3" }, Save.Temp(save, "DataUnit")["allUnit"]["U2"]["x"]["q"].Values<string>());
            }
            // A widower, whose spouse D1 is dead, with a living child U4 and a dead one D2.
            JObject widower = Save.Unit("U1", "王", "大", 700), child = Save.Unit("U4", "王", "四", 200);
            widower["x"]["i"] = "D1";
            widower["x"]["w"] = new JArray("U4", "D2");
            child["x"]["q"] = new JArray("U1", "");
            using (var app = Pair(out string save, widower, Save.Unit("U2", "王", "二", 300), child))
            {
                // The dead spouse D1 is not put into the second parent slot, which stays empty.
                Bond(app, "亲子关系");
                JObject units = (JObject)Save.Temp(save, "DataUnit")["allUnit"];
                Assert.Equal(new[] { "U1", "" }, units["U2"]["x"]["q"].Values<string>());
                Bond(app, "普通关系");
                units = (JObject)Save.Temp(save, "DataUnit")["allUnit"];
                // Parting clears U1 from U2's slots, and no entry appears for D1 or D2.
                Assert.Equal(new[] { "", "" }, units["U2"]["x"]["q"].Values<string>());
                Assert.Equal(new[] { "P1", "U1", "U2", "U4" }, units.Properties().Select(p => p.Name));
            }
        }

        [Fact]
        public void AParentLessThanTwentyYearsOlderIsRefusedAndNothingIsWritten()
        {
            // 700 − 500 = 200 months, short of the 240 a parent needs over the child.
            using (var app = Pair(out string save, Save.Unit("U1", "王", "大", 700), Save.Unit("U2", "赵", "二", 500)))
            {
                string before = File.ReadAllText(app.Get<string>("pathDataUnit"));
                Bond(app, "亲子关系");
                Assert.Equal("转关系前置条件判断", app.Status);
                Assert.Equal(before, File.ReadAllText(app.Get<string>("pathDataUnit")));
                // The in-memory B also keeps an empty parent slot, so the refusal leaves memory
                // alone as well as the file.
                Assert.Equal("", (string)app.Get<JObject>("joUnitB")["x"]["q"][0]);
            }
        }

        [Fact]
        public void BondRefusesEachBrokenPreconditionAndWritesNothing()
        {
            // 20 years = 240 months: A at 700 over B at 400 passes the age test of 亲子关系.
            var cases = new (string relation, System.Action<JObject, JObject> setUp)[]
            {
                ("道侣关系", (a, b) => { a["x"]["a"] = new JArray("U2"); b["x"]["p"] = new JArray("U1"); }), // 师徒 now: 好感度不足
                ("亲子关系", (a, b) => b["x"]["q"] = new JArray("X1", "X2")),                     // 乙已有双亲
                ("兄弟姐妹关系", (a, b) => { a["x"]["q"][0] = "X1"; b["x"]["q"][0] = "X2"; }),  // 双方已有不同的双亲
                ("义理亲子关系", (a, b) => a["q"]["y"] = 400),                                   // 甲年龄没有大于乙
                ("夫妻关系", (a, b) => b["x"]["i"] = "X3"),                                       // 甲或乙已与他人有夫妻关系
                ("师徒关系", (a, b) => a["q"]["d"] = 10),                                         // 甲境界不高于乙
            };
            // Each case gets a fresh save so that one case cannot affect the next. The relation
            // name is the assert message, which tells which case changed the file.
            foreach (var c in cases)
            {
                JObject a = Save.Unit("U1", "王", "大", 700, 1, 20), b = Save.Unit("U2", "赵", "二", 400, 2);
                c.setUp(a, b);
                using (var app = Pair(out string save, a, b))
                {
                    string before = File.ReadAllText(app.Get<string>("pathDataUnit"));
                    Bond(app, c.relation);
                    Assert.True(before == File.ReadAllText(app.Get<string>("pathDataUnit")), c.relation);
                }
            }
        }

        [Fact]
        public void BondDoesNothingWithoutTwoDifferentUnitsAndARelation()
        {
            using (var app = Pair(out string save, Save.Unit("U1", "王", "大"), Save.Unit("U2", "赵", "二")))
            {
                // No relation is picked, so button13 must stop before the precondition check sets
                // its status.
                app.Click("button13");
                Assert.NotEqual("转关系前置条件判断", app.Status);
                // B is set to A's own id, so the following bond must also stop before the check.
                app.Type("textBox4", "U1");
                app.Click("button4");
                Bond(app, "道侣关系");
                Assert.NotEqual("转关系前置条件判断", app.Status);
                // A failed search reports 未找到人物 and leaves B as it was, U1.
                app.Type("textBox4", "nobody");
                app.Click("button4");
                Assert.Equal("未找到人物", app.Status);
                Assert.Equal("U1", app.Get<string>("UnitBID"));
            }
        }

        [Fact]
        public void AddRelationshipFillsTheRightSlotAndNeverReplacesATie()
        {
            JObject mother = Save.Unit("M", "a", "b", 700, 2), child = Save.Unit("C", "c", "d", 100), other = Save.Unit("O", "e", "f");
            // The mother is sex 2, so she fills the second parent slot, [1], and the child is
            // added to her x.w.
            Assert.True(Program.AddRelationship(ref mother, ref child, "亲子关系"));
            Assert.Equal(new[] { "", "M" }, child["x"]["q"].Values<string>());
            Assert.Equal(new[] { "C" }, mother["x"]["w"].Values<string>());
            // With both parent slots now full, a third parent is refused, and that parent gets no
            // child entry.
            child["x"]["q"][0] = "F";
            Assert.False(Program.AddRelationship(ref other, ref child, "亲子关系"));
            Assert.False(other["x"]["w"].HasValues);
            // A unit cannot be tied to itself.
            Assert.False(Program.AddRelationship(ref other, ref other, "道侣关系"));

            Assert.True(Program.AddRelationship(ref mother, ref other, "夫妻关系"));
            // A second marriage, to C, must not replace O in M's x.i.
            Program.AddRelationship(ref mother, ref child, "夫妻关系");
            Assert.Equal("O", (string)mother["x"]["i"]);
            Assert.True(Program.AddRelationship(ref mother, ref other, "兄弟姐妹关系"));
            // The same sibling tie asked for from the other side adds nothing, so M's x.r keeps
            // one entry.
            Assert.False(Program.AddRelationship(ref other, ref mother, "兄弟姐妹关系"));
            Assert.Single(mother["x"]["r"]);
            // Spouse plus sibling makes the pair 多重关系.
            Assert.Equal("多重关系", Program.JudgeRelationshipAB(mother, other));
        }

        [Fact]
        public void ReleaseRelationRemovesEveryCopyAndSaysWhetherItDid()
        {
            JObject unit = Save.Unit("A", "a", "b");
            unit["x"]["q"][1] = "B";
            unit["x"]["o"] = new JArray("B", "X", "B");
            // Releasing a parent clears the slot that held B and returns true.
            Assert.True(Program.ReleaseRelation(ref unit, "B", "parent"));
            Assert.Equal(new[] { "", "" }, unit["x"]["q"].Values<string>());
            // Both copies of B in x.o go in one call. A second call finds none and returns false.
            Assert.True(Program.ReleaseRelation(ref unit, "B", "lover"));
            Assert.Equal(new[] { "X" }, unit["x"]["o"].Values<string>());
            Assert.False(Program.ReleaseRelation(ref unit, "B", "lover"));
            // An unknown relation name returns false even though X is in x.o.
            Assert.False(Program.ReleaseRelation(ref unit, "X", "unknown"));
        }

        [Fact]
        public void JudgeRelationshipTellsOneSidedMixedAndConfusedTies()
        {
            // The string overload combines A's view with B's. Two ordinary views give 普通, and a
            // tie on one side only gives 单向. multistatus gives 多重, and children with parent gives
            // 亲子. self, or views that do not match, such as married with lover, give 错乱.
            Assert.Equal("普通关系", Program.JudgeRelationshipAB("ordinary", "ordinary"));
            Assert.Equal("单向关系", Program.JudgeRelationshipAB("married", "ordinary"));
            Assert.Equal("多重关系", Program.JudgeRelationshipAB("multistatus", "married"));
            Assert.Equal("亲子关系", Program.JudgeRelationshipAB("children", "parent"));
            Assert.Equal("错乱关系", Program.JudgeRelationshipAB("self", "self"));
            Assert.Equal("错乱关系", Program.JudgeRelationshipAB("married", "lover"));
            JObject a = Save.Unit("A", "a", "b");
            // B listed twice in one list counts as multistatus, and a unit's own id gives self.
            a["x"]["a"] = new JArray("B", "B");
            Assert.Equal("multistatus", Program.RelationBinA(a, "B"));
            Assert.Equal("self", Program.RelationBinA(a, "A"));
        }

        [Fact]
        public void ExchangeIntimMovesThePlayersIntimacyToTheNewPlayer()
        {
            JObject units = new JObject { ["allUnit"] = new JObject { ["P"] = Save.Unit("P", "", ""), ["N"] = Save.Unit("N", "", ""), ["O"] = Save.Unit("O", "", "") } };
            // O's x.s is 30 and its x.d entry for N is 70. After the exchange, N's 70 moves into
            // x.s, the old 30 is stored under P, and the N entry is removed.
            units["allUnit"]["O"]["x"]["s"] = 30;
            units["allUnit"]["O"]["x"]["d"]["N"] = 70;
            Program.ExchangeIntim(ref units, "P", "N");
            Assert.Equal(70, (int)units["allUnit"]["O"]["x"]["s"]);
            Assert.Equal(30, (int)units["allUnit"]["O"]["x"]["d"]["P"]);
            Assert.Null(units["allUnit"]["O"]["x"]["d"]["N"]);
        }

        [Fact]
        public void GenerateUUIDGivesSixCharactersOfItsAlphabet()
        {
            // Six letters or digits, and two calls are expected to differ.
            Assert.Matches("^[a-zA-Z0-9]{6}$", Program.GenerateUUID());
            Assert.NotEqual(Program.GenerateUUID(), Program.GenerateUUID());
        }
    }
}

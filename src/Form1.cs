/*
 * Edits the relationships between two characters in a game save that is held as JSON. Choosing a
 * folder has Program.CreateJsons produce JSON files in its Temp folder, then loads the unit and
 * world data. Two searches pick unit A (甲) and unit B (乙), and RefreshNPCInfo shows their family
 * ties and how much each likes the other. A radio button sets the target relation. button13 then
 * checks its preconditions, strips every existing tie between the two through ToOrdinaryRelation,
 * applies the new relation and writes DataUnit.json back. Every step shares joDataUnit and the
 * joUnitA/joUnitB fields, so button13 returns early until both units and a relation are chosen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace guigubahuangArtifacts
{
    public partial class Form1 : Form
    {
#pragma warning disable IDE1006 // 命名样式

        /// <summary>
        /// joDataUnit holds the living units under "allUnit", keyed by unit ID. joDataUnitDie is
        /// loaded only when getName meets an ID that is not among the living units.
        /// </summary>
        JObject joDataUnit, joDataUnitDie, joDataWorld, joDataMap, joDataBuildSchool, joDataBuildTown;
        /// <summary>
        /// joUnitA and joUnitB are the two units being edited. After each change they are stored
        /// back under their IDs in joDataUnit["allUnit"], because joDataUnit is what gets written
        /// to disk.
        /// </summary>
        JObject joUnitA, joUnitB, joUnitRein, joUnitRefine, joPlayer, joSchool;
        string SavedataFolder, pathDataUnit, pathDataUnitDie, pathDataWorld, pathDataMap, pathDataBuildSchool, pathDataBuildTown, pathCacheData, pathUnitRein;
        string PlayerID, UnitAID, UnitBID, UnitReinID, UnitRefineID;
        string newshipAB, shipAB;
        string ReinName0, ReinName1, RefineName0, RefineName1;
        /// <summary>
        /// Set by RefreshNPCInfo and read by button13 as the intimacy each unit currently has
        /// toward the other.
        /// </summary>
        decimal IntimAtoB, IntimBtoA;
        // -1 so that the first search shows the first match.
        int ReinIndex = -1, RefineIndex = -1;
        int Markcost;
        /// <summary>
        /// bsavedata becomes true only after a folder is accepted as a save.
        /// </summary>
        bool bsavedata, bCheckRein;

        /// <summary>
        /// 各关系的基础好感度，键为 Program.JudgeRelationshipAB 可能返回的每个关系。
        /// </summary>
        readonly Dictionary<string, decimal> BaseIn = new Dictionary<string, decimal>
        {
            { "普通关系", 0 }, { "单向关系", 0 }, { "多重关系", 0 }, { "错乱关系", 0 },
            { "亲子关系", 100 }, { "非婚亲子关系", 80 }, { "兄弟姐妹关系", 80 }, { "义理亲子关系", 60 },
            { "义兄弟姐妹关系", 60 }, { "夫妻关系", 150 }, { "道侣关系", 120 }, { "师徒关系", 80 }
        };

        /// <summary>
        /// 境界编号 0–44 的显示名，取自 Program.UpGrade 的阶。
        /// </summary>
        readonly string[] gradeID = Enumerable.Range(0, 45).Select(i => "(" + Program.UpGrade(i) + "阶)").ToArray();

        public Form1()
        {
            InitializeComponent();
            // 道魂下拉框各用自己的列表，选中一个不会带动其他的。
            foreach (ComboBox combo in groupBox8.Controls.OfType<ComboBox>())
            {
                // Each item shows its Key, which is "无" for 0 and the number for 1–20. The int
                // Value comes back through SelectedValue.
                combo.DisplayMember = "Key";
                combo.ValueMember = "Value";
                combo.DataSource = Enumerable.Range(0, 21).Select(i => new KeyValuePair<string, int>(i == 0 ? "无" : i.ToString(), i)).ToList();
            }
        }

        /// <summary>
        /// 选择存档：解密存档文件夹到 Temp\ 下的 json，并读取人物与世界数据。
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves any save that is already loaded untouched.
            if (folderBrowserDialog1.ShowDialog() != DialogResult.OK) return;
            string folder = folderBrowserDialog1.SelectedPath;
            // On failure the method returns before any field is assigned, so the previous save
            // stays active.
            if (!Program.CreateJsons(folder))
            {
                toolStripStatusLabel1.Text = "所选文件夹不是存档（存档文件少于7个）";
                return;
            }
            bsavedata = true;
            SavedataFolder = folder;
            // The trailing separator makes Temp a folder, and each data file name is combined
            // under it.
            string TempFolder = Path.Combine(SavedataFolder, "Temp\\");
            pathDataUnit = Path.Combine(TempFolder, "DataUnit.json");
            pathDataUnitDie = Path.Combine(TempFolder, "DataUnitDie.json");
            pathDataWorld = Path.Combine(TempFolder, "DataWorld.json");
            pathDataMap = Path.Combine(TempFolder, "DataMap.json");
            pathDataBuildSchool = Path.Combine(TempFolder, "DataBuildSchool.json");
            pathDataBuildTown = Path.Combine(TempFolder, "DataBuildTown.json");
            pathCacheData = Path.Combine(TempFolder, "CacheData.json");
            // Data and units of an earlier save are dropped, so that nothing of it is written into this one.
            joDataUnitDie = joDataMap = joDataBuildSchool = joDataBuildTown = joUnitA = joUnitB = joUnitRefine = joPlayer = joSchool = null;
            bCheckRein = false;
            // DataUnit and DataWorld are loaded right away. DataUnitDie waits until getName first
            // needs a dead unit, and because it was reset to null above, that read comes from this
            // save.
            joDataUnit = Program.ReadjofromJson(pathDataUnit);
            joDataWorld = Program.ReadjofromJson(pathDataWorld);
            // The player's ID is passed to every intimacy read and write, both in RefreshNPCInfo
            // and in the relation changes.
            PlayerID = (string)joDataWorld["playerUnitID"];
            textBox1.Text = SavedataFolder;
            toolStripStatusLabel1.Text = "已读取存档，玩家编号" + PlayerID;
        }

        /// <summary>
        /// 结缘：按两个文本框（姓、名，或编号）找第一个匹配的人物，找不到时返回 null。
        /// </summary>
        private JObject FindUnit(TextBox surname, TextBox givenname)
        {
            // Both inputs are trimmed before the search. Only the first match is used, so an
            // ambiguous name picks whichever unit SearchUnit lists first.
            List<JToken> units = Program.SearchUnit(joDataUnit, surname.Text.Trim(), givenname.Text.Trim());
            if (units.Count == 0) toolStripStatusLabel1.Text = "未找到人物";
            return units.Count == 0 ? null : (JObject)units[0];
        }

        /// <summary>
        /// Sets unit A. If nothing matches, the previously chosen A and its ID are kept.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            JObject jo = FindUnit(textBox2, textBox3);
            if (jo == null) return;
            joUnitA = jo;
            // "o" holds the unit ID. It is the same key used to index joDataUnit["allUnit"].
            UnitAID = (string)jo["o"];
            RefreshNPCInfo();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            JObject jo = FindUnit(textBox4, textBox5);
            if (jo == null) return;
            joUnitB = jo;
            UnitBID = (string)jo["o"];
            RefreshNPCInfo();
        }

        /// <summary>
        /// 显示甲乙的信息，两人都选定时计算并显示关系与双方好感度。
        /// </summary>
        private void RefreshNPCInfo()
        {
            // Both panes are cleared and redrawn, so choosing either unit refreshes the other as
            // well.
            richTextBox1.Clear();
            richTextBox2.Clear();
            if (joUnitA != null) ShowNPCinfo(joUnitA, richTextBox1);
            if (joUnitB != null) ShowNPCinfo(joUnitB, richTextBox2);
            // The relation and the intimacy values are computed only once both units are chosen.
            // Until then shipAB and the intimacy fields keep whatever they held before.
            if (joUnitA == null || joUnitB == null) return;
            shipAB = Program.JudgeRelationshipAB(joUnitA, joUnitB);
            // The same helper runs twice with the arguments swapped, giving the intimacy in each
            // direction.
            IntimAtoB = Program.GetIntimAtoB(joUnitA, joUnitB, PlayerID);
            IntimBtoA = Program.GetIntimAtoB(joUnitB, joUnitA, PlayerID);
            label1.Text = "甲乙关系：" + shipAB + "  甲对乙好感度" + IntimAtoB + "  乙对甲好感度" + IntimBtoA;
        }

        /// <summary>
        /// Writes one unit's name, ID, index, sex, age, grade and each relation list into the given
        /// box. Every related ID is followed directly by the name getName finds for it.
        /// </summary>
        private void ShowNPCinfo(JObject joNPC, RichTextBox richTextBox)
        {
            //名字 境界 
            richTextBox.AppendText((string)joNPC["q"]["q"][0] + (string)joNPC["q"]["q"][1]
                + "\n编号" + (string)joNPC["o"] + " 序号" + (string)joNPC["e"]);//名字 编号 序号
            // The age field counts months, so integer division gives years; for example 372 / 12 =
            // 31. The grade field must be 0–44, or indexing gradeID throws.
            richTextBox.AppendText("\n性别" + (string)joNPC["q"]["r"] + " 年龄" + (int)joNPC["q"]["y"] / 12 + " 境界" + (string)joNPC["q"]["d"] + gradeID[(int)joNPC["q"]["d"]]);
            //父母和他们的名字
            richTextBox.AppendText("\n父母");
            // Because of operator precedence the ternary yields either "无" or the ID followed by
            // its name.
            richTextBox.AppendText(string.IsNullOrEmpty(P0(joNPC)) ? "无" : P0(joNPC) + getName(P0(joNPC)));
            richTextBox.AppendText(string.IsNullOrEmpty(P1(joNPC)) ? "无" : P1(joNPC) + getName(P1(joNPC)));
            richTextBox.AppendText("\n子女");
            // Each relation list, the children under "w" in this case, prints "无" when it is
            // empty.
            if (joNPC["x"]["w"].HasValues)
            {
                foreach (string p in joNPC["x"]["w"])
                {
                    richTextBox.AppendText(p + getName(p));
                }
            }
            else richTextBox.AppendText("无");
            richTextBox.AppendText("\n私生子女");
            if (joNPC["x"]["e"].HasValues)
            {
                foreach (string p in joNPC["x"]["e"])
                {
                    richTextBox.AppendText(p + getName(p));
                }
            }
            else richTextBox.AppendText("无");
            richTextBox.AppendText("\n兄弟姐妹");
            if (joNPC["x"]["r"].HasValues)
            {
                foreach (string p in joNPC["x"]["r"])
                {
                    richTextBox.AppendText(p + getName(p));
                }
            }
            else richTextBox.AppendText("无");
            richTextBox.AppendText("\n义父母");
            if (joNPC["x"]["t"].HasValues)
            {
                foreach (string p in joNPC["x"]["t"])
                {
                    richTextBox.AppendText(p + getName(p));
                }
            }
            else richTextBox.AppendText("无");
            richTextBox.AppendText("\n义子女");
            if (joNPC["x"]["y"].HasValues)
            {
                foreach (string p in joNPC["x"]["y"])
                {
                    richTextBox.AppendText(p + getName(p));
                }
            }
            else richTextBox.AppendText("无");
            richTextBox.AppendText("\n义兄弟姐妹");
            if (joNPC["x"]["u"].HasValues)
            {
                foreach (string p in joNPC["x"]["u"])
                {
                    richTextBox.AppendText(p + getName(p));
                }
            }
            else richTextBox.AppendText("无");
            richTextBox.AppendText("\n夫妻");
            string spouseID = (string)joNPC["x"]["i"];
            // For an empty spouse ID, getName returns an empty string, so only "无" appears.
            richTextBox.AppendText((string.IsNullOrEmpty(spouseID) ? "无" : spouseID) + getName(spouseID));
            richTextBox.AppendText("\n道侣");
            if (joNPC["x"]["o"].HasValues)
            {
                foreach (string p in joNPC["x"]["o"])
                {
                    richTextBox.AppendText(p + getName(p));
                }
            }
            else richTextBox.AppendText("无");
            richTextBox.AppendText("\n师父");
            if (joNPC["x"]["p"].HasValues)
            {
                foreach (string p in joNPC["x"]["p"])
                {
                    richTextBox.AppendText(p + getName(p));
                }
            }
            else richTextBox.AppendText("无");
            richTextBox.AppendText("\n徒弟");
            if (joNPC["x"]["a"].HasValues)
            {
                foreach (string p in joNPC["x"]["a"])
                {
                    richTextBox.AppendText(p + getName(p));
                }
            }
            else richTextBox.AppendText("无");
        }

        /// <summary>
        /// Returns null when no unit data is loaded or the ID is found nowhere. Returns an empty
        /// string for an empty ID. Otherwise it joins the two name parts, taken from q.q for a
        /// living unit or from w for a dead one.
        /// </summary>
        private string getName(string unitID)
        {
            if (joDataUnit == null || !joDataUnit.HasValues) return null;
            else if (string.IsNullOrEmpty(unitID)) return string.Empty;
            else if (joDataUnit["allUnit"][unitID] != null)//没死
            {
                return (string)joDataUnit["allUnit"][unitID]["q"]["q"][0] + (string)joDataUnit["allUnit"][unitID]["q"]["q"][1];
            }
            else
            {
                // Dead units are read from disk only the first time one is looked up.
                if (joDataUnitDie == null) joDataUnitDie = Program.ReadjofromJson(pathDataUnitDie);
                if (joDataUnitDie["allUnitDie"][unitID] != null)
                {
                    return (string)joDataUnitDie["allUnitDie"][unitID]["w"][0] + (string)joDataUnitDie["allUnitDie"][unitID]["w"][1];
                }
                else return null;
            }
        }

        /// <summary>
        /// Returns the first parent slot, or an empty string when that slot is null. Callers can
        /// then test it with IsNullOrEmpty or compare it to string.Empty.
        /// </summary>
        private string P0(JObject joUnit)
        {
            return (joUnit["x"]["q"][0] != null) ? (string)joUnit["x"]["q"][0] : string.Empty;
        }

        private string P1(JObject joUnit)
        {
            return (joUnit["x"]["q"][1] != null) ? (string)joUnit["x"]["q"][1] : string.Empty;
        }

        /// <summary>
        /// Gives the parent's unit object only when the parent ID is set and that unit is among the
        /// living. Otherwise it returns null.
        /// </summary>
        private JObject P0jo(JObject joUnit)
        {
            if (string.IsNullOrEmpty(P0(joUnit))) return null;
            else if (joDataUnit["allUnit"][P0(joUnit)] != null) return (JObject)joDataUnit["allUnit"][P0(joUnit)];
            else return null;
        }

        private JObject P1jo(JObject joUnit)
        {
            if (string.IsNullOrEmpty(P1(joUnit))) return null;
            else if (joDataUnit["allUnit"][P1(joUnit)] != null) return (JObject)joDataUnit["allUnit"][P1(joUnit)];
            else return null;
        }

        private void tabPage3_Enter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "昊天塔 结缘";
        }

        /// <summary>
        /// One handler serves every relation radio button. It fires for the button being unchecked
        /// too, hence the Checked test. The button text becomes newshipAB, and it must match a
        /// BaseIn key and a case in button13.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            var rdBtn = sender as RadioButton;
            if (rdBtn.Checked)
            {
                newshipAB = rdBtn.Text;
                toolStripStatusLabel1.Text = "选择了" + newshipAB;
            }
        }

        private void button13_Click(object sender, EventArgs e)
        {
            // Nothing happens until both units, the current relation and a target relation are
            // known. Picking the same unit for A and B is also ignored.
            if (joUnitA == null || joUnitB == null || newshipAB == null || shipAB == null) return;
            else if (UnitAID == UnitBID) return;
            toolStripStatusLabel1.Text = "转关系前置条件判断";
            string refusal = null;
            // The threshold comes from the current relation shipAB, not the new one, because that
            // is the amount ToOrdinaryRelation later subtracts. Appending to a null string gives
            // just the appended text, so refusal stays null only if every check passes.
            if (newshipAB != "普通关系" & IntimAtoB < BaseIn[shipAB]) refusal += "甲对乙好感度不足" + BaseIn[shipAB] + "；";
            if (newshipAB != "普通关系" & IntimBtoA < BaseIn[shipAB]) refusal += "乙对甲好感度不足" + BaseIn[shipAB] + "；";
            switch (newshipAB)
            {
                case "亲子关系":
                    // Ages are in months, so 240 means 20 years. For example, with A at 600 and B
                    // at 372: 600 − 240 = 360 < 372, so the change is refused.
                    if ((int)joUnitA["q"]["y"] - 240 < (int)joUnitB["q"]["y"]) refusal += "甲年龄没有大于乙20岁；";
                    // The full-parents check is skipped when RelationBinA already reports A as
                    // "parent" for B.
                    if (Program.RelationBinA(joUnitB, UnitAID) != "parent" & P0(joUnitB) != string.Empty & P1(joUnitB) != string.Empty)
                        refusal += "乙已有双亲；";
                    break;
                case "非婚亲子关系":
                    if ((int)joUnitA["q"]["y"] - 240 < (int)joUnitB["q"]["y"]) refusal += "甲年龄没有大于乙20岁；";
                    if (Program.RelationBinA(joUnitB, UnitAID) != "parent" & P0(joUnitB) != string.Empty & P1(joUnitB) != string.Empty)
                        refusal += "乙已有双亲；";
                    break;
                case "兄弟姐妹关系":
                    // A refusal is added only when all four RelationBinA calls report something
                    // other than "parent", that is, when none of one unit's parents has that role
                    // for the other unit.
                    if (Program.RelationBinA(joUnitA, P0(joUnitB)) != "parent" & Program.RelationBinA(joUnitA, P1(joUnitB)) != "parent"
                        & Program.RelationBinA(joUnitB, P0(joUnitA)) != "parent" & Program.RelationBinA(joUnitB, P1(joUnitA)) != "parent")
                        refusal += "双方已有不同的双亲；";
                    break;
                case "义理亲子关系":
                    if (!((int)joUnitA["q"]["y"] > (int)joUnitB["q"]["y"])) refusal += "甲年龄没有大于乙；";
                    break;
                case "义兄弟姐妹关系":
                    break;
                case "夫妻关系":
                    // Each unit's spouse field must be empty or already hold the other unit's ID.
                    if (!(((string)joUnitA["x"]["i"] == string.Empty || (string)joUnitA["x"]["i"] == UnitBID)
                         && ((string)joUnitB["x"]["i"] == string.Empty || (string)joUnitB["x"]["i"] == UnitAID)))
                        refusal += "甲或乙已与他人有夫妻关系；";
                    break;
                case "道侣关系":
                    break;
                case "师徒关系":
                    // The grade comparison is strict, so a master at the same grade as the student
                    // is refused.
                    if (!((int)joUnitA["q"]["d"] > (int)joUnitB["q"]["d"])) refusal += "甲境界不高于乙；";
                    break;
                default:
                    break;
            }
            // Any failed check ends here before anything is changed, so the save stays as it was.
            if (refusal != null)
            {
                refusal += "无法转为新关系！";
                MessageBox.Show(refusal);
                return;
            }
            else
            {
                #region 清除已有关系，普通关系

                toolStripStatusLabel1.Text = "甲乙关系重置为普通关系";
                // ToOrdinaryRelation must run before the new relation. It reads shipAB to know
                // which intimacy to subtract and which adoptive ties to undo. shipAB is recomputed
                // only later, by RefreshNPCInfo.
                ToOrdinaryRelation();

                #endregion
                #region 设立新关系

                // Choosing 普通关系 stops after the reset, so that choice only removes ties.
                if (newshipAB != "普通关系")
                {
                    toolStripStatusLabel1.Text = "甲乙关系转为" + newshipAB;
                    ToNewRelation(newshipAB);
                }
                #endregion
                #region 输出Json

                toolStripStatusLabel1.Text = "写入Json数据";
                // Only DataUnit.json is written; the other loaded files stay as they are on disk.
                Program.WritejotoJson(pathDataUnit, joDataUnit);

                #endregion
                // Redrawing recomputes shipAB and both intimacy values from the edited data, so
                // the next change starts from the new relation.
                RefreshNPCInfo();
                button13.Text = "结缘成功！";
            }
        }

        /// <summary>
        /// Removes every kind of tie that the unit bid holds in joA's record, across the blood,
        /// adoptive, partner and teacher kinds. It works in one direction only, so
        /// ToOrdinaryRelation calls it once for each unit.
        /// </summary>
        internal void ReleaseAllRelations(ref JObject joA, string bid)
        {
            //parent，双亲方面
            Program.ReleaseRelation(ref joA, bid, "parent");
            Program.ReleaseRelation(ref joA, bid, "children");
            Program.ReleaseRelation(ref joA, bid, "childrenPrivate");
            Program.ReleaseRelation(ref joA, bid, "brother");
            //parentBack,可能是义理关系，双亲方面
            Program.ReleaseRelation(ref joA, bid, "parentBack");
            Program.ReleaseRelation(ref joA, bid, "childrenBack");
            Program.ReleaseRelation(ref joA, bid, "brotherBack");
            //married，伴侣方面
            Program.ReleaseRelation(ref joA, bid, "married");
            Program.ReleaseRelation(ref joA, bid, "lover");
            //group，团体方面不管
            //master，师徒方面
            Program.ReleaseRelation(ref joA, bid, "master");
            Program.ReleaseRelation(ref joA, bid, "student");
        }

        internal void ToOrdinaryRelation()
        {
            ReleaseAllRelations(ref joUnitA, UnitBID);
            ReleaseAllRelations(ref joUnitB, UnitAID);
            #region 好感度消除

            // Subtracts the base intimacy of the old relation. For example, a 夫妻关系 pair loses 150,
            // while 普通关系 adds 0.
            Program.AddIntimAB(ref joUnitA, ref joUnitB, PlayerID, -BaseIn[shipAB]);
            // joUnitA and joUnitB went through ref parameters above. Storing them back under their
            // IDs makes joDataUnit carry the edited objects.
            joDataUnit["allUnit"][UnitAID] = joUnitA;
            joDataUnit["allUnit"][UnitBID] = joUnitB;

            #endregion
            #region 义理方面
            // Only marriage and parent–child carry adoptive ties to the partner's relatives. The
            // other relations need nothing beyond the release above.
            switch (shipAB)
            {
                case "夫妻关系":
                    // B's first parent loses A as an adoptive child, and A loses that parent as an
                    // adoptive parent. The variable stays null when the parent ID is empty or the
                    // parent is not among the living.
                    JObject 教父A = null;
                    if (!string.IsNullOrEmpty(P0(joUnitB)) && joDataUnit["allUnit"][P0(joUnitB)] != null)
                        教父A = (JObject)joDataUnit["allUnit"][P0(joUnitB)];
                    // The non-short-circuit & makes both ReleaseRelation calls run, so each side
                    // is cleared even when the other had no link. The 60 intimacy is subtracted
                    // only when both calls return true.
                    if (Program.ReleaseRelation(ref 教父A, UnitAID, "childrenBack") & Program.ReleaseRelation(ref joUnitA, P0(joUnitB), "parentBack"))
                        Program.AddIntimAB(ref 教父A, ref joUnitA, PlayerID, -BaseIn["义理亲子关系"]);
                    // The relative is stored back only when it was found among the living units.
                    if (教父A != null) joDataUnit["allUnit"][P0(joUnitB)] = 教父A;

                    JObject 教母A = null;
                    if (!string.IsNullOrEmpty(P1(joUnitB)) && joDataUnit["allUnit"][P1(joUnitB)] != null)
                        教母A = (JObject)joDataUnit["allUnit"][P1(joUnitB)];
                    if (Program.ReleaseRelation(ref 教母A, UnitAID, "childrenBack") & Program.ReleaseRelation(ref joUnitA, P1(joUnitB), "parentBack"))
                        Program.AddIntimAB(ref 教母A, ref joUnitA, PlayerID, -BaseIn["义理亲子关系"]);
                    if (教母A != null) joDataUnit["allUnit"][P1(joUnitB)] = 教母A;

                    JObject 教父B = null;
                    if (!string.IsNullOrEmpty(P0(joUnitA)) && joDataUnit["allUnit"][P0(joUnitA)] != null)
                        教父B = (JObject)joDataUnit["allUnit"][P0(joUnitA)];
                    if (Program.ReleaseRelation(ref 教父B, UnitBID, "childrenBack") & Program.ReleaseRelation(ref joUnitB, P0(joUnitA), "parentBack"))
                        Program.AddIntimAB(ref 教父B, ref joUnitB, PlayerID, -BaseIn["义理亲子关系"]);
                    if (教父B != null) joDataUnit["allUnit"][P0(joUnitA)] = 教父B;

                    JObject 教母B = null;
                    if (!string.IsNullOrEmpty(P1(joUnitA)) && joDataUnit["allUnit"][P1(joUnitA)] != null)
                        教母B = (JObject)joDataUnit["allUnit"][P1(joUnitA)];
                    if (Program.ReleaseRelation(ref 教母B, UnitBID, "childrenBack") & Program.ReleaseRelation(ref joUnitB, P1(joUnitA), "parentBack"))
                        Program.AddIntimAB(ref 教母B, ref joUnitB, PlayerID, -BaseIn["义理亲子关系"]);
                    if (教母B != null) joDataUnit["allUnit"][P1(joUnitA)] = 教母B;

                    // Each of B's siblings and A lose their mutual sworn-sibling ties, and 60
                    // intimacy is subtracted when both ties existed.
                    if (joUnitB["x"]["r"].HasValues)
                        foreach (string id in joUnitB["x"]["r"])
                        {
                            JObject 兄弟乙 = (JObject)joDataUnit["allUnit"][id];
                            if (Program.ReleaseRelation(ref 兄弟乙, UnitAID, "brotherBack") & Program.ReleaseRelation(ref joUnitA, id, "brotherBack"))
                                Program.AddIntimAB(ref 兄弟乙, ref joUnitA, PlayerID, -BaseIn["义兄弟姐妹关系"]);
                            if (兄弟乙 != null) joDataUnit["allUnit"][id] = 兄弟乙;
                        }

                    if (joUnitA["x"]["r"].HasValues)
                        foreach (string id in joUnitA["x"]["r"])
                        {
                            JObject 兄弟甲 = (JObject)joDataUnit["allUnit"][id];
                            if (Program.ReleaseRelation(ref 兄弟甲, UnitBID, "brotherBack") & Program.ReleaseRelation(ref joUnitB, id, "brotherBack"))
                                Program.AddIntimAB(ref 兄弟甲, ref joUnitB, PlayerID, -BaseIn["义兄弟姐妹关系"]);
                            if (兄弟甲 != null) joDataUnit["allUnit"][id] = 兄弟甲;
                        }

                    // Each of B's children loses A as an adoptive parent, and A loses that child
                    // as an adoptive child. AddIntimAB receives the parent first here.
                    if (joUnitB["x"]["w"].HasValues)
                        foreach (string id in joUnitB["x"]["w"])
                        {
                            JObject 子女乙 = (JObject)joDataUnit["allUnit"][id];
                            if (Program.ReleaseRelation(ref 子女乙, UnitAID, "parentBack") & Program.ReleaseRelation(ref joUnitA, id, "childrenBack"))
                                Program.AddIntimAB(ref joUnitA, ref 子女乙, PlayerID, -BaseIn["义理亲子关系"]);
                            if (子女乙 != null) joDataUnit["allUnit"][id] = 子女乙;
                        }

                    if (joUnitA["x"]["w"].HasValues)
                        foreach (string id in joUnitA["x"]["w"])
                        {
                            JObject 子女甲 = (JObject)joDataUnit["allUnit"][id];
                            if (Program.ReleaseRelation(ref 子女甲, UnitBID, "parentBack") & Program.ReleaseRelation(ref joUnitB, id, "childrenBack"))
                                Program.AddIntimAB(ref joUnitB, ref 子女甲, PlayerID, -BaseIn["义理亲子关系"]);
                            if (子女甲 != null) joDataUnit["allUnit"][id] = 子女甲;
                        }
                    // The two units were edited through ref throughout this case, so they are
                    // stored back once more at the end.
                    joDataUnit["allUnit"][UnitAID] = joUnitA;
                    joDataUnit["allUnit"][UnitBID] = joUnitB;
                    break;

                case "亲子关系":
                    // A's spouse loses B as an adoptive child, and B loses A's spouse as an
                    // adoptive parent. Nothing is looked up when A has no spouse or the spouse is
                    // not among the living.
                    JObject 教父 = null;
                    string joUnitA夫妻ID = (string)joUnitA["x"]["i"];
                    if (!string.IsNullOrEmpty(joUnitA夫妻ID) && joDataUnit["allUnit"][joUnitA夫妻ID] != null)
                        教父 = (JObject)joDataUnit["allUnit"][joUnitA夫妻ID];
                    if (Program.ReleaseRelation(ref 教父, UnitBID, "childrenBack") & Program.ReleaseRelation(ref joUnitB, joUnitA夫妻ID, "parentBack"))
                        Program.AddIntimAB(ref 教父, ref joUnitB, PlayerID, -BaseIn["义理亲子关系"]);
                    if (教父 != null) joDataUnit["allUnit"][joUnitA夫妻ID] = 教父;

                    // B's spouse and A lose their adoptive parent–child tie in the same way, with
                    // B's spouse as the parent.
                    JObject 教母 = null;
                    string joUnitB夫妻ID = (string)joUnitB["x"]["i"];
                    if (!string.IsNullOrEmpty(joUnitB夫妻ID) && joDataUnit["allUnit"][joUnitB夫妻ID] != null)
                        教母 = (JObject)joDataUnit["allUnit"][joUnitB夫妻ID];
                    if (Program.ReleaseRelation(ref 教母, UnitAID, "childrenBack") & Program.ReleaseRelation(ref joUnitA, joUnitB夫妻ID, "parentBack"))
                        Program.AddIntimAB(ref 教母, ref joUnitA, PlayerID, -BaseIn["义理亲子关系"]);
                    if (教母 != null) joDataUnit["allUnit"][joUnitB夫妻ID] = 教母;

                    // Each of A's children and B lose their mutual sworn-sibling ties, with 60
                    // subtracted when both ties existed. The loop below does the same for B's
                    // children and A.
                    if (joUnitA["x"]["w"].HasValues)
                        foreach (string id in joUnitA["x"]["w"])
                        {
                            JObject 子女甲 = (JObject)joDataUnit["allUnit"][id];
                            if (Program.ReleaseRelation(ref 子女甲, UnitBID, "brotherBack") & Program.ReleaseRelation(ref joUnitB, id, "brotherBack"))
                                Program.AddIntimAB(ref joUnitB, ref 子女甲, PlayerID, -BaseIn["义兄弟姐妹关系"]);
                            if (子女甲 != null) joDataUnit["allUnit"][id] = 子女甲;
                        }

                    if (joUnitB["x"]["w"].HasValues)
                        foreach (string id in joUnitB["x"]["w"])
                        {
                            JObject 子女乙 = (JObject)joDataUnit["allUnit"][id];
                            if (Program.ReleaseRelation(ref 子女乙, UnitAID, "brotherBack") & Program.ReleaseRelation(ref joUnitA, id, "brotherBack"))
                                Program.AddIntimAB(ref joUnitA, ref 子女乙, PlayerID, -BaseIn["义兄弟姐妹关系"]);
                            if (子女乙 != null) joDataUnit["allUnit"][id] = 子女乙;
                        }
                    // As in the marriage case, both units are stored back after all the ref edits.
                    joDataUnit["allUnit"][UnitAID] = joUnitA;
                    joDataUnit["allUnit"][UnitBID] = joUnitB;
                    break;
            }

            #endregion//义理方面
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Windows.Forms;

namespace guigubahuangArtifacts
{
    public partial class Form1 : Form
    {
        #region 神念祭官Tag

        /// <summary>
        /// 神念祭官 检查转世人物
        /// </summary>
        void CheckRein()
        {
            // This picks the only valid carry-over mode. The player can only be replaced. An
            // existing NPC can be replaced with its relations cleared or copied. A dead unit
            // becomes a new NPC with its relations copied. An unknown id becomes a new NPC with
            // its relations cleared.
            checkBox2.Enabled = true;
            if (UnitReinID == PlayerID)
            {
                radioButton22.Enabled = true;
                radioButton22.Checked = true;
                radioButton20.Enabled = false;
                radioButton21.Enabled = false;
                radioButton16.Checked = true;
                radioButton16.Enabled = true;
                radioButton17.Enabled = false;
                checkBox2.Enabled = false;
            }
            else if (joDataUnit["allUnit"][UnitReinID] != null)
            {
                radioButton21.Enabled = true;
                radioButton21.Checked = true;
                radioButton20.Enabled = false;
                radioButton22.Enabled = false;
                radioButton15.Checked = true;
                radioButton16.Enabled = true;
                radioButton17.Enabled = false;
            }
            else if (joDataUnitDie["allUnitDie"][UnitReinID] != null)
            {
                radioButton20.Enabled = true;
                radioButton20.Checked = true;
                radioButton21.Enabled = false;
                radioButton22.Enabled = false;
                radioButton17.Checked = true;
                radioButton16.Enabled = false;
                radioButton17.Enabled = true;
            }
            else
            {
                radioButton20.Enabled = true;
                radioButton20.Checked = true;
                radioButton21.Enabled = false;
                radioButton22.Enabled = false;
                radioButton15.Checked = true;
                radioButton16.Enabled = false;
                radioButton17.Enabled = false;
            }
            // The mark checkbox starts from whether this id is already in marksUnitID.
            checkBox2.Checked = (joDataWorld["marksUnitID"] as JArray).FirstOrDefault(i => (string)i == UnitReinID) != null;
            // button22 refuses to run until this flag is set. It is cleared again after a
            // carry-over, so each carry-over needs a fresh check.
            bCheckRein = true;
            toolStripStatusLabel1.Text = "检查完毕";
        }

        /// <summary>
        /// 神念祭官 转世
        /// </summary>
        private void button22_Click(object sender, EventArgs e)
        {
            if (SavedataFolder == null)
            {
                toolStripStatusLabel1.Text = "请先选择来世存档";
                return;
            }
            if (!bCheckRein)
            {
                toolStripStatusLabel1.Text = "请先导入转世人物并检查";
                return;
            }
            #region 处理人际关系
            if (radioButton15.Checked)
            {
                toolStripStatusLabel1.Text = "清空人际关系好感";
                Program.ResetNPCRelation(ref joUnitRein);
                // This removes every other unit's relations, intimacy and school membership that
                // point at the incoming id.
                joDataUnit["allUnit"].Children().ToList().ForEach(i => ReleaseAllRelationsIntims(ref i, UnitReinID));
                joDataBuildSchool["allBuild"].Children().ToList().ForEach(i => ReleaseSchoolMembers(ref i, UnitReinID));
            }
            else if (radioButton16.Checked)
            {
                toolStripStatusLabel1.Text = "复制后世人物关系";
                Program.ResetNPCRelation(ref joUnitRein, (JObject)joDataUnit["allUnit"][UnitReinID]);
            }
            else if (radioButton17.Checked)
            {
                toolStripStatusLabel1.Text = "复制死亡人物关系";
                Program.ResetNPCDieRelation(ref joUnitRein, (JObject)joDataUnitDie["allUnitDie"][UnitReinID]);
            }
            #endregion
            #region 重置人物
            if (radioButton19.Checked)
            {
                toolStripStatusLabel1.Text = "重置人物，清空逆天";
                Program.ResetNPC(ref joUnitRein);
                joUnitRein["q"]["qn"] = new JArray();
            }
            #endregion
            #region 替换NPC
            if (radioButton20.Checked)
            {
                toolStripStatusLabel1.Text = "处理新建NPC身份";
                ((JArray)joUnitRein["q"]["qn"]).Where(i => (int)i["q"] > 700000 & (int)i["q"] < 800000).ToList().ForEach(i => i.Remove());
                joUnitRein["l"] = new JArray();

                Program.ElderDatatoNPC(ref joUnitRein);
                // This bumps the shared counter so the next new unit gets a fresh number. For
                // example, 57 becomes 58, and 58 is stored in both places.
                var newe = (int)joDataUnit["curUnitIndexNum"] + 1;
                joDataUnit["curUnitIndexNum"] = newe;
                joUnitRein["e"] = newe;
                Program.SetUnitXY(ref joDataMap, joUnitRein);
                // radioButton17 is enabled only when CheckRein found the id among dead units.
                // Removing that entry keeps the id from existing as both living and dead.
                if (radioButton17.Enabled) joDataUnitDie["allUnitDie"][UnitReinID].Parent.Remove();
            }
            else if (radioButton21.Checked)
            {
                toolStripStatusLabel1.Text = "处理替换NPC身份";
                ((JArray)joUnitRein["q"]["qn"]).Where(i => (int)i["q"] > 700000 & (int)i["q"] < 800000).ToList().ForEach(i => i.Remove());
                joUnitRein["l"] = new JArray();

                Program.ElderDatatoNPC(ref joUnitRein);
                // A replacing NPC inherits the old NPC's e value instead of taking a new one.
                var lastNPCe = (int)joDataUnit["allUnit"][UnitReinID]["e"];
                joUnitRein["e"] = lastNPCe;
                // The position comes from the old NPC, combined with t and y from the incoming
                // unit.
                Program.SetUnitXY(ref joDataMap, (JObject)joDataUnit["allUnit"][UnitReinID], (int)joUnitRein["t"], (int)joUnitRein["y"]);
            }
            #endregion
            else if (radioButton22.Checked)
            {
                #region 替换人物
                toolStripStatusLabel1.Text = "处理替换玩家角色";
                var FormerGrade = Program.UpGrade(joUnitRein);
                // The new player keeps the replaced player's l list, adjusted for the grade
                // computed before ElderDatatoPlayer changes the unit.
                joUnitRein["l"] = joDataUnit["allUnit"][UnitReinID]["l"];
                joUnitRein["l"] = Program.NewGradeTasks((JArray)joUnitRein["l"], FormerGrade);


                Program.ElderDatatoPlayer(ref joUnitRein);
                var newe = (int)joDataUnit["allUnit"][UnitReinID]["e"];
                joUnitRein["e"] = newe;
                Program.SetUnitXY(ref joDataMap, (JObject)joDataUnit["allUnit"][UnitReinID], (int)joUnitRein["t"], (int)joUnitRein["y"]);
                #endregion
                #region 修改逆天修炼界面
                toolStripStatusLabel1.Text = "重制逆天修炼界面";
                joDataWorld["playerLog"]["upGrade"] = new JObject();
                // These are the same qn entries the NPC branches strip, taken from the strict
                // range 700000 to 800000. If radioButton19 was chosen, qn was already emptied, so
                // every grade gets zeros.
                var fmupGrade = ((JArray)joUnitRein["q"]["qn"]).Where(i => (int)i["q"] > 700000 & (int)i["q"] < 800000).ToList();
                if (FormerGrade >= 2)
                {
                    for (int i = 2; i <= FormerGrade; i++)
                    {
                        var upGradenumber = i.ToString();
                        // This guarantees fmupGrade[i-2] exists. With FormerGrade 4 and two
                        // entries, grades 2 and 3 take entries 0 and 1, and grade 4 falls back to
                        // zeros.
                        if (fmupGrade.Count >= i - 1)
                        {
                            int luckStone = (int)fmupGrade[i - 2]["q"];
                            joDataWorld["playerLog"]["upGrade"][upGradenumber] = new JObject
                            {
                                            new JProperty("quality", (i%2==0?5:0)),
                                            new JProperty("luck", luckStone),
                                        };
                        }
                        else
                        {
                            joDataWorld["playerLog"]["upGrade"][upGradenumber] = new JObject
                            {
                                            new JProperty("quality", 0),
                                            new JProperty("luck", 0),
                                        };
                        }
                    }
                }
                #endregion
            }

            // This overwrites the old entry, so every read of the old NPC or player (its e, l and
            // position) must happen before this line.
            joDataUnit["allUnit"][UnitReinID] = joUnitRein;//JunitRein覆盖
            #region 神念标记
            toolStripStatusLabel1.Text = "处理神念标记";
            // The id is added only when it is non-empty and not already listed, so marksUnitID
            // never holds duplicates.
            if (checkBox2.Checked) if (!string.IsNullOrEmpty(UnitReinID) && (joDataWorld["marksUnitID"] as JArray).FirstOrDefault(i => (string)i == UnitReinID) == null) (joDataWorld["marksUnitID"] as JArray).Add(UnitReinID);
            // Unchecking removes every copy of the id.
            if (!checkBox2.Checked) (joDataWorld["marksUnitID"] as JArray).Where(i => (string)i == UnitReinID).ToList().ForEach(i => i.Remove());
            #endregion
            toolStripStatusLabel1.Text = "输出json";
            // All five files go to the working paths. button23 copies them into the save folder.
            Program.WritejotoJson(pathDataUnit, joDataUnit);
            Program.WritejotoJson(pathDataWorld, joDataWorld);
            Program.WritejotoJson(pathDataMap, joDataMap);
            Program.WritejotoJson(pathDataUnitDie, joDataUnitDie);
            Program.WritejotoJson(pathDataBuildSchool, joDataBuildSchool);

            richTextBox7.Clear();
            richTextBox7.AppendText("转世角色：");
            ShowNPCinfo(joUnitRein, richTextBox7);
            richTextBox7.AppendText("\n来世玩家角色：" + PlayerID + getName(PlayerID));


            bCheckRein = false;
            button22.Text = "转世成功！";
            toolStripStatusLabel1.Text = "转世完成";
        }

        /// <summary>
        /// 神念祭官 权限替换 NPC
        /// </summary>
        private void ReleaseAllRelationsIntims(ref JToken i, string unitReinID)
        {
            JObject joi = (JObject)((JProperty)i).Value;

            ReleaseAllRelations(ref joi, unitReinID);
            Program.ReleaseIntim(ref joi, unitReinID, PlayerID);
            ((JProperty)i).Value = joi;
        }
        private void ReleaseSchoolMembers(ref JToken i, string unitReinID)
        {
            JObject joi = (JObject)((JProperty)i).Value;

            Program.ReleaseSchoolMember(ref joi, unitReinID);
            ((JProperty)i).Value = joi;
        }

        /// <summary>
        /// 神念祭官 保存
        /// </summary>
        private void button23_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(SavedataFolder)) return;
            if (bsavedata)
            {
                toolStripStatusLabel1.Text = "保存来世人物数据、世界数据、地图数据、死亡人物数据、宗门数据";
                Program.SaveCache(pathDataUnit, SavedataFolder);
                Program.SaveCache(pathDataWorld, SavedataFolder);
                Program.SaveCache(pathDataMap, SavedataFolder);
                Program.SaveCache(pathDataUnitDie, SavedataFolder);
                Program.SaveCache(pathDataBuildSchool, SavedataFolder);
            }
            button23.Text = "保存成功！";
        }

        /// <summary>
        /// 神念祭官 宗门数据导入
        /// </summary>
        private void button24_Click(object sender, EventArgs e)
        {
            if (joSchool == null || !joSchool.HasValues) return;
            DialogResult resOpenF = openFileDialog1.ShowDialog();
            if (resOpenF == DialogResult.OK)
            {
                // The file is read apart from the carry-over unit, which stays as CheckRein checked it.
                JObject joModel = Program.ReadjofromJson(openFileDialog1.FileName);
                // A file counts as a single character only if it has q, o and x.
                if (joModel != null && joModel["q"] != null && joModel["o"] != null && joModel["x"] != null)
                {
                    // The school's apprenticeModel is taken from the loaded character's q.e.
                    joSchool["apprenticeModel"] = joModel["q"]["e"];
                    toolStripStatusLabel1.Text = "宗内小师妹替换成功";
                }
                else
                {
                    toolStripStatusLabel1.Text = "非正确单人信息文件，请重新导入";
                }
            }
        }
        #endregion
        #region 逆天顿悟Tag
        /// <summary>
        /// 逆天
        /// </summary>
        private void button25_Click(object sender, EventArgs e)
        {
            new Form2().ShowDialog();
            // The rule checkbox becomes usable only after Form2 has been opened once.
            checkBox5.AutoCheck = true;
        }
        #endregion
        #region 神农百炼Tag
        /// <summary>
        /// 神农百炼
        /// </summary>
        private void tabPage7_Enter(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "神农鼎 百炼";
        }
        private void textBox15_TextChanged(object sender, EventArgs e)
        {
            RefineName0 = textBox15.Text.Trim();
        }
        private void textBox16_TextChanged(object sender, EventArgs e)
        {
            RefineName1 = textBox16.Text.Trim();
        }
        /// <summary>
        /// 神农百炼 搜寻
        /// </summary>
        private void button26_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(SavedataFolder)) return;
            button29.Text = "修改保存";
            toolStripStatusLabel1.Text = "读取人物数据";
            joDataUnit = Program.ReadjofromJson(pathDataUnit);

            if (joDataUnit == null || !joDataUnit.HasValues) return;

            richTextBox8.Clear();
            // Nothing is searched when both name parts are empty.
            if (string.IsNullOrEmpty(RefineName0) & string.IsNullOrEmpty(RefineName1)) return;
            toolStripStatusLabel1.Text = "搜索查询人物";
            List<JToken> jarrRefineList = Program.SearchUnit(joDataUnit, RefineName0, RefineName1);
            if (jarrRefineList.Count == 0)
            {
                richTextBox8.AppendText("未找到百炼对象！");
            }
            else
            {
                // Each search click moves to the next match and wraps to the first. With 3
                // matches, the index cycles 0, 1, 2, 0.
                RefineIndex++;
                if (RefineIndex > jarrRefineList.Count - 1) RefineIndex = 0;
                joUnitRefine = (JObject)jarrRefineList[RefineIndex];
                toolStripStatusLabel1.Text = "已找到人物，调出基本信息";
                UnitRefineID = (string)joUnitRefine["o"];

                richTextBox8.AppendText("准备百炼对象：");
                ShowNPCinfo(joUnitRefine, richTextBox8);

                // The soul position can be edited only from grade 7, and the field combos only
                // from grade 8.
                comboBox21.Enabled = Program.UpGrade(joUnitRefine) >= 7;
                if (joUnitRefine["b"] != null)
                {
                    comboBox21.SelectedIndex = (int)joUnitRefine["b"]["q"];

                }
                else
                {
                    comboBox21.SelectedIndex = -1;

                }
                bool refinePass = Program.UpGrade(joUnitRefine) >= 8;
                foreach (ComboBox combo in groupBox8.Controls.OfType<ComboBox>())
                {
                    combo.Enabled = refinePass;
                }
                if (joUnitRefine["n"] != null) ShowDfield(joUnitRefine["n"]);
                toolStripStatusLabel1.Text = "神念标记";
                // The world is reloaded so the player id and marks match the file on disk.
                joDataWorld = Program.ReadjofromJson(pathDataWorld);
                PlayerID = (string)joDataWorld["playerUnitID"];

                joPlayer = (JObject)joDataUnit["allUnit"][PlayerID];
                // The cost scales with grade; for example, grade 6 costs 3000.
                Markcost = 500 * Program.UpGrade(joUnitRefine);
                checkBox6.Text = "花" + Markcost + "灵石神念标记";
                checkBox6.Checked = (joDataWorld["marksUnitID"] as JArray).FirstOrDefault(i => (string)i == UnitRefineID) != null;
                toolStripStatusLabel1.Text = "查询人物完成";
            }
        }
        private void ShowDfield(JToken fieldSkillData)
        {
            if (fieldSkillData == null || !fieldSkillData.HasValues) return;
            comboBox12.SelectedValue = (int)fieldSkillData["q"];
            comboBox13.SelectedValue = (int)fieldSkillData["y"];
            comboBox14.SelectedValue = (int)fieldSkillData["u"];
            comboBox15.SelectedValue = (int)fieldSkillData["w"];

            comboBox16.SelectedValue = (int)fieldSkillData["i"];
            comboBox17.SelectedValue = (int)fieldSkillData["o"];
            comboBox18.SelectedValue = (int)fieldSkillData["e"];
            comboBox19.SelectedValue = (int)fieldSkillData["p"];
            comboBox20.SelectedValue = (int)fieldSkillData["a"];
            // Only t is read back, because saving writes the same number into both r and t.
            numericUpDown3.Value = (int)fieldSkillData["t"];
        }
        /// <summary>
        /// 神农百炼 选择灵府位置
        /// </summary>
        private void comboBox21_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (joUnitRefine == null || !joUnitRefine.HasValues) return;
            // Below grade 7 the selection is forced back to the first entry, and that value is
            // still written to b.q.
            if (Program.UpGrade(joUnitRefine) < 7)
            {
                comboBox21.SelectedIndex = 0;
            }

            if (joUnitRefine["b"] != null)
            {
                toolStripStatusLabel1.Text = "变更神魂为" + comboBox21.SelectedItem;
                joUnitRefine["b"]["q"] = comboBox21.SelectedIndex;
            }
        }
        private void comboBoxD_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int hunpo = 0;
            foreach (ComboBox combo in groupBox8.Controls.OfType<ComboBox>())
            {
                int mingci = 0;
                if (combo.SelectedValue != null) mingci = (int)combo.SelectedValue;

                // Each combo with a non-zero value adds 30, and the values 3 and 13 add
                // another 20. For example, two filled combos with one of them at 3 give
                // 30+30+20=80, which is then raised to 150. All empty stays 0.
                hunpo += mingci > 0 ? 30 : 0;
                hunpo += (mingci == 3 | mingci == 13) ? 20 : 0;
            }
            if (hunpo < 150 & hunpo > 0) hunpo = 150;
            numericUpDown3.Value = hunpo;
            // The rule result is refreshed only while checking is turned on.
            if (checkBox5.Checked) checkBox5.Text = PassIntegration() ? "融合规则：通过" : "融合规则：不通过";
        }
        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            checkBox5.Text = "检查融合规则";
        }
        private bool PassIntegration()
        {
            var dz1q = new int[3]; var dz2y = new int[3]; var dz3u = new int[3];
            dz1q[0] = (int)comboBox12.SelectedValue; dz1q[1] = (int)comboBox13.SelectedValue; dz1q[2] = (int)comboBox14.SelectedValue;
            dz2y[0] = (int)comboBox15.SelectedValue; dz2y[1] = (int)comboBox16.SelectedValue; dz2y[2] = (int)comboBox17.SelectedValue;
            dz3u[0] = (int)comboBox18.SelectedValue; dz3u[1] = (int)comboBox19.SelectedValue; dz3u[2] = (int)comboBox20.SelectedValue;
            // Each group of three must have no repeated non-zero values and no value after a
            // leading zero. The first value of every group must also appear in both other groups.
            // For example, (1,2,0), (2,1,0), (1,2,0) passes, but (1,2,0) with (3,4,0) fails.
            if (InvalidZ(dz1q) | InvalidZ(dz2y) | InvalidZ(dz3u)) return false;
            else if (NotInZ(dz1q[0], dz2y) | NotInZ(dz1q[0], dz3u) | NotInZ(dz2y[0], dz1q) | NotInZ(dz2y[0], dz3u) | NotInZ(dz3u[0], dz1q) | NotInZ(dz3u[0], dz2y)) return false;
            else return true;
        }

        #region PassIntegration 验证
        /// <summary>
        /// Returns true when m is missing from Z. A zero m counts as present if Z holds a zero
        /// anywhere.
        /// </summary>
        private bool NotInZ(int m, int[] Z)
        {
            if (!(m != Z[0] && m != Z[1]) || m == Z[2]) return false;
            else return true;
        }
        private bool InvalidZ(int[] Z)
        {
            // A group that is all zeros passes. Zero never counts as a repeat, but a zero first
            // slot followed by any non-zero value fails.
            if (Z[0] > 0 & (Z[0] == Z[1] | Z[0] == Z[2])) return true;
            else if (Z[1] > 0 & (Z[1] == Z[2] | Z[1] == Z[0])) return true;
            else if (Z[2] > 0 & (Z[2] == Z[0] | Z[2] == Z[1])) return true;
            else if (Z[0] == 0 & (Z[1] > 0 | Z[2] > 0)) return true;
            else return false;
        }
        #endregion
        /// <summary>
        /// 神农百炼保存修改
        /// </summary>
        private void button29_Click(object sender, EventArgs e)
        {
            if (joUnitRefine == null || !joUnitRefine.HasValues || joPlayer == null) return;
            toolStripStatusLabel1.Text = "检查融合规则";
            // Rule checking is enforced only when checkBox5 is ticked.
            if (checkBox5.Checked && !PassIntegration())
            {
                MessageBox.Show("检查融合规则不通过！请重新修改道魂属性");
                return;
            }
            if (joUnitRefine["n"] != null)
            {
                joUnitRefine["n"]["q"] = (int)comboBox12.SelectedValue;
                joUnitRefine["n"]["y"] = (int)comboBox13.SelectedValue;
                joUnitRefine["n"]["u"] = (int)comboBox14.SelectedValue;
                joUnitRefine["n"]["w"] = (int)comboBox15.SelectedValue;

                joUnitRefine["n"]["i"] = (int)comboBox16.SelectedValue;
                joUnitRefine["n"]["o"] = (int)comboBox17.SelectedValue;
                joUnitRefine["n"]["e"] = (int)comboBox18.SelectedValue;
                joUnitRefine["n"]["p"] = (int)comboBox19.SelectedValue;
                joUnitRefine["n"]["a"] = (int)comboBox20.SelectedValue;

                // r and t always receive the same value.
                joUnitRefine["n"]["r"] = (int)numericUpDown3.Value;
                joUnitRefine["n"]["t"] = (int)numericUpDown3.Value;
            }
            joDataUnit["allUnit"][UnitRefineID] = joUnitRefine;



            #region 神念标记
            toolStripStatusLabel1.Text = "处理神念标记";
            // The charge applies only when the mark is newly added, so saving again with the mark
            // already set costs nothing. Removing a mark gives no refund.
            if (checkBox6.Checked) if (!string.IsNullOrEmpty(UnitRefineID) && (joDataWorld["marksUnitID"] as JArray).FirstOrDefault(i => (string)i == UnitRefineID) == null)
                {
                    // The cost is taken from the player's prop whose w[1] is 10001, reduced by
                    // w[2]. Without enough of it nothing is marked or saved.
                    JToken shenshi = (joPlayer["z"]["allProps"] as JArray).FirstOrDefault(i => (int)i["w"][1] == 10001);
                    if (shenshi == null || (int)shenshi["w"][2] < Markcost)
                    {
                        MessageBox.Show("灵石不足" + Markcost + "，无法神念标记！");
                        return;
                    }
                    (joDataWorld["marksUnitID"] as JArray).Add(UnitRefineID);
                    shenshi["w"][2] = (int)shenshi["w"][2] - Markcost;
                }
            if (!checkBox6.Checked) (joDataWorld["marksUnitID"] as JArray).Where(i => (string)i == UnitRefineID).ToList().ForEach(i => i.Remove());
            #endregion
            // joPlayer is written back because the mark cost was deducted from it.
            joDataUnit["allUnit"][PlayerID] = joPlayer;

            Program.WritejotoJson(pathDataWorld, joDataWorld);
            Program.WritejotoJson(pathDataUnit, joDataUnit);
            if (bsavedata)
            {
                toolStripStatusLabel1.Text = "保存人物数据、世界数据、存档信息";
                Program.SaveCache(pathDataUnit, SavedataFolder);
                Program.SaveCache(pathDataWorld, SavedataFolder);
                // The cache data is saved too, since renaming the player through button27 updates
                // it.
                Program.SaveCache(pathCacheData, SavedataFolder);
            }
            richTextBox8.Clear();
            ShowNPCinfo(joUnitRefine, richTextBox8);
            button29.Text = "保存成功！";
        }
        private void button27_Click(object sender, EventArgs e)
        {
            if (joUnitRefine == null || !joUnitRefine.HasValues) return;
            toolStripStatusLabel1.Text = "修改选中人物姓名为" + RefineName0 + RefineName1;
            // The name is changed only in memory until button29 saves the unit.
            joUnitRefine["q"]["q"][0] = RefineName0;
            joUnitRefine["q"]["q"][1] = RefineName1;
            joDataWorld = Program.ReadjofromJson(pathDataWorld);
            PlayerID = (string)joDataWorld["playerUnitID"];

            // Only the player's rename is shown on the save-select screen.
            if (PlayerID == UnitRefineID)
            {
                toolStripStatusLabel1.Text = "修改存档界面显示";
                Program.UpdateSaveInterface(pathCacheData, joUnitRefine);
            }
        }
        #endregion
        #region 一梦千年Tag

        /// <summary>
        /// 一梦千年 全部NPC寿元耗尽
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // This only edits memory; nothing reaches disk until a later save.
            if (joDataUnit == null || !joDataUnit.HasValues) return;
            MessageBox.Show("本操作会使所有你认识的不认识的NPC老死，请考虑清楚再点保存！一旦保存无法回退！");

            var longborn = new List<int> { 1701, 2105, 2301, 2408, 2409, 1103, 2401, 2406, 2413 };

            var units = joDataUnit["allUnit"].Children().ToList();
            units.ForEach(jt =>
            {

                var joi = (JObject)((JProperty)jt).Value;
                // The player is skipped, so the player's own age and qb list stay as they are.
                if ((string)joi["o"] != PlayerID)
                {
                    joi["q"]["y"] = (int)joi["q"]["u"];
                    (joi["q"]["qb"] as JArray).Where(i => longborn.Contains((int)i["q"])).ToList().ForEach(i => i.Remove());
                }
            }
            );
            // The count subtracts one for the player entry, which is part of allUnit.
            richTextBox5.AppendText("\n处理了" + (units.Count - 1) + "位NPC");
            toolStripStatusLabel1.Text = "一梦千年 物是人非";


        }
        #endregion
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked) toolStripStatusLabel1.Text = "逆天去重并升级替换";
            else toolStripStatusLabel1.Text = "不检查逆天规则";
        }
        private void comboBox11_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (joPlayer == null || !joPlayer.HasValues) return;
            toolStripStatusLabel1.Text = "变更玩家种族";
            // The item text must match these strings exactly, or the race is left unchanged.
            switch ((string)comboBox11.SelectedItem)
            {
                case "1人族": joPlayer["q"]["t"] = 1; break;
                case "2妖族": joPlayer["q"]["t"] = 2; break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Event handlers and relation logic for a WinForms editor that changes a game save held as JSON
 * objects (`joDataUnit`, `joDataMap` and others). ToNewRelation links the two selected units
 * `joUnitA` and `joUnitB` by one named relation. It then spreads related ties to their spouses,
 * parents, children and siblings, and writes every changed unit back into `joDataUnit["allUnit"]`.
 * Other handlers save the unit cache, search for a unit by name and export it to a file, and edit
 * the map's opened-grid set from sect and town points. The last handler imports an exported unit
 * into the next save and then runs CheckRein. Handlers share form fields, so a search (button15)
 * must set `joUnitRein` before an export (button16) can run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace guigubahuangArtifacts
{
    public partial class Form1 : Form
    {

        #region 相关设定

        /// <summary>
        /// 0亲子关系 1非婚亲子关系 2兄弟姐妹关系 3义理亲子关系 4义兄弟姐妹关系 5夫妻关系 6道侣关系 7师徒关系
        /// </summary>
        public void ToNewRelation(string newship)
        {
            // A null name does nothing; any name matching none of the cases below also falls
            // through the switch with no change.
            if (newship == null) return;
            switch (newship)
            {
                // Makes A a parent of B. Then A's x.i unit is made B's natural or 义理 parent, and
                // A's x.w children become B's siblings.
                case "亲子关系":
                    //同父同母
                    {
                        // Proceeds only while B still has an empty P0 or P1 slot. With both slots
                        // filled, no link of any kind is made.
                        if (string.IsNullOrEmpty(P0(joUnitB)) || string.IsNullOrEmpty(P1(joUnitB)))
                            if (Program.AddRelationship(ref joUnitA, ref joUnitB, "亲子关系"))
                            {
                                // Intimacy is added only after AddRelationship reports success,
                                // with the base amount for this relation read from BaseIn.
                                Program.AddIntimAB(ref joUnitA, ref joUnitB, PlayerID, BaseIn["亲子关系"]);
                                // If this x.i entry is an empty string, or a spouse no longer
                                // among the living units, the step for A's x.i unit is skipped.
                                string SpouseID = (string)joUnitA["x"]["i"];
                                if (SpouseID != string.Empty && joDataUnit["allUnit"][SpouseID] != null)
                                {
                                    // The unit is read from allUnit, passed by ref and stored back
                                    // at the end of this block, so any object AddRelationship puts
                                    // in the variable lands in the data.
                                    JObject joSpouse = (JObject)joDataUnit["allUnit"][SpouseID];
                                    //如果B有母亲（同母B就不管了）
                                    if (((P0(joUnitB) == string.Empty) || (P1(joUnitB) == string.Empty)) && ((int)joSpouse["q"]["y"] - 240 > (int)joUnitB["q"]["y"]) && ((int)joUnitA["q"]["r"] != (int)joSpouse["q"]["r"]))
                                    {
                                        // Reached only when P0 or P1 of B is still empty, the q.y
                                        // of the unit from A's x.i exceeds B's q.y by more than
                                        // 240, and the couple differs in q.r. Example: 1000 against
                                        // 700 passes, since 1000 - 240 = 760 > 700, but 1000
                                        // against 760 fails.
                                        if (Program.AddRelationship(ref joSpouse, ref joUnitB, "亲子关系"))
                                            Program.AddIntimAB(ref joSpouse, ref joUnitB, PlayerID, BaseIn["亲子关系"]);
                                    }
                                    else
                                        if (Program.RelationBinA(joUnitB, SpouseID) != "parent")
                                    {
                                        // Reached when the natural-parent test fails. The test
                                        // runs after A's link was added, so it sees B's slots as
                                        // they now stand. The spouse becomes an 义理 parent unless
                                        // RelationBinA already reports it as B's parent.
                                        if (Program.AddRelationship(ref joSpouse, ref joUnitB, "义理亲子关系"))
                                            Program.AddIntimAB(ref joSpouse, ref joUnitB, PlayerID, BaseIn["义理亲子关系"]);
                                    }
                                    // Stores the spouse back even when neither branch added
                                    // anything.
                                    joDataUnit["allUnit"][SpouseID] = joSpouse;
                                }
                                // Every id in A's x.w is tied to B as a sibling.
                                if (joUnitA["x"]["w"].HasValues)
                                {
                                    foreach (JToken tj in (JArray)joUnitA["x"]["w"])
                                    {
                                        string ChildID = (string)tj;
                                        // The id may name no unit in allUnit, which leaves joChild
                                        // null; the write-back below is skipped in that case.
                                        JObject joChild = (JObject)joDataUnit["allUnit"][ChildID];
                                        if (Program.AddRelationship(ref joChild, ref joUnitB, "兄弟姐妹关系"))
                                            Program.AddIntimAB(ref joChild, ref joUnitB, PlayerID, BaseIn["兄弟姐妹关系"]);
                                        if (joChild != null)
                                            joDataUnit["allUnit"][ChildID] = joChild;
                                    }
                                }
                                // Both main units are stored back under their ids, so allUnit
                                // holds whatever objects the ref calls left in joUnitA and
                                // joUnitB.
                                joDataUnit["allUnit"][UnitAID] = joUnitA;
                                joDataUnit["allUnit"][UnitBID] = joUnitB;
                            }
                    }
                    break;
                // Uses the same free-slot guard as 亲子关系, but links only A and B and spreads
                // nothing to kin.
                case "非婚亲子关系":
                    {
                        if (string.IsNullOrEmpty(P0(joUnitB)) || string.IsNullOrEmpty(P1(joUnitB)))
                            if (Program.AddRelationship(ref joUnitA, ref joUnitB, "非婚亲子关系"))
                            {
                                Program.AddIntimAB(ref joUnitA, ref joUnitB, PlayerID, BaseIn["非婚亲子关系"]);
                                joDataUnit["allUnit"][UnitAID] = joUnitA;
                                joDataUnit["allUnit"][UnitBID] = joUnitB;
                            }
                    }
                    break;
                // After linking A and B, each of A's x.r siblings is tied to B and each of B's x.r
                // siblings is tied to A. The two sibling groups join only through A and B, not
                // directly with each other.
                case "兄弟姐妹关系":
                    {
                        if (Program.AddRelationship(ref joUnitA, ref joUnitB, "兄弟姐妹关系"))
                        {
                            Program.AddIntimAB(ref joUnitA, ref joUnitB, PlayerID, BaseIn["兄弟姐妹关系"]);
                            if (joUnitA["x"]["r"].HasValues)
                            {
                                foreach (JToken tj in (JArray)joUnitA["x"]["r"])
                                {
                                    string SiblingID = (string)tj;
                                    // An id with no unit in allUnit gives null here.
                                    // AddRelationship still receives it, but nothing is stored
                                    // back for it.
                                    JObject joSibling = (JObject)joDataUnit["allUnit"][SiblingID];
                                    if (Program.AddRelationship(ref joSibling, ref joUnitB, "兄弟姐妹关系"))
                                        Program.AddIntimAB(ref joSibling, ref joUnitB, PlayerID, BaseIn["兄弟姐妹关系"]);
                                    if (joSibling != null)
                                        joDataUnit["allUnit"][SiblingID] = joSibling;
                                }
                            }
                            if (joUnitB["x"]["r"].HasValues)
                            {
                                foreach (JToken tj in (JArray)joUnitB["x"]["r"])
                                {
                                    string SiblingID = (string)tj;
                                    JObject joSibling = (JObject)joDataUnit["allUnit"][SiblingID];
                                    // This loop passes joUnitA by ref, so it runs on the A object
                                    // as the previous loop left it.
                                    if (Program.AddRelationship(ref joSibling, ref joUnitA, "兄弟姐妹关系"))
                                        Program.AddIntimAB(ref joSibling, ref joUnitA, PlayerID, BaseIn["兄弟姐妹关系"]);
                                    if (joSibling != null)
                                        joDataUnit["allUnit"][SiblingID] = joSibling;
                                }
                            }
                            joDataUnit["allUnit"][UnitAID] = joUnitA;
                            joDataUnit["allUnit"][UnitBID] = joUnitB;
                        }
                    }
                    break;
                // After A becomes B's 义理 parent, A's x.w children gain B as an 义兄弟姐妹. A's x.e list
                // is not walked here.
                case "义理亲子关系":
                    {
                        if (Program.AddRelationship(ref joUnitA, ref joUnitB, "义理亲子关系"))
                        {
                            Program.AddIntimAB(ref joUnitA, ref joUnitB, PlayerID, BaseIn["义理亲子关系"]);
                            if (joUnitA["x"]["w"].HasValues)
                            {
                                foreach (JToken tj in (JArray)joUnitA["x"]["w"])
                                {
                                    string ChildID = (string)tj;
                                    JObject joChild = (JObject)joDataUnit["allUnit"][ChildID];
                                    if (Program.AddRelationship(ref joChild, ref joUnitB, "义兄弟姐妹关系"))
                                        Program.AddIntimAB(ref joChild, ref joUnitB, PlayerID, BaseIn["义兄弟姐妹关系"]);
                                    if (joChild != null)
                                        joDataUnit["allUnit"][ChildID] = joChild;
                                }
                            }
                            joDataUnit["allUnit"][UnitAID] = joUnitA;
                            joDataUnit["allUnit"][UnitBID] = joUnitB;
                        }
                    }
                    break;
                // Mirrors the 兄弟姐妹 case but walks the x.u lists. A's x.u units are tied to B, then
                // B's x.u units to A, each with the 义兄弟姐妹 relation.
                case "义兄弟姐妹关系":
                    {
                        if (Program.AddRelationship(ref joUnitA, ref joUnitB, "义兄弟姐妹关系"))
                        {
                            Program.AddIntimAB(ref joUnitA, ref joUnitB, PlayerID, BaseIn["义兄弟姐妹关系"]);
                            if (joUnitA["x"]["u"].HasValues)
                            {
                                foreach (JToken tj in (JArray)joUnitA["x"]["u"])
                                {
                                    string SiblingID = (string)tj;
                                    JObject joSibling = (JObject)joDataUnit["allUnit"][SiblingID];
                                    if (Program.AddRelationship(ref joSibling, ref joUnitB, "义兄弟姐妹关系"))
                                        Program.AddIntimAB(ref joSibling, ref joUnitB, PlayerID, BaseIn["义兄弟姐妹关系"]);
                                    if (joSibling != null)
                                        joDataUnit["allUnit"][SiblingID] = joSibling;
                                }
                            }
                            if (joUnitB["x"]["u"].HasValues)
                            {
                                foreach (JToken tj in (JArray)joUnitB["x"]["u"])
                                {
                                    string SiblingID = (string)tj;
                                    JObject joSibling = (JObject)joDataUnit["allUnit"][SiblingID];
                                    if (Program.AddRelationship(ref joSibling, ref joUnitA, "义兄弟姐妹关系"))
                                        Program.AddIntimAB(ref joSibling, ref joUnitA, PlayerID, BaseIn["义兄弟姐妹关系"]);
                                    if (joSibling != null)
                                        joDataUnit["allUnit"][SiblingID] = joSibling;
                                }
                            }
                            joDataUnit["allUnit"][UnitAID] = joUnitA;
                            joDataUnit["allUnit"][UnitBID] = joUnitB;
                        }
                    }
                    break;
                // After the marriage link, each side gains the other's parents as 义理 parents and
                // the other's x.r siblings as 义兄弟姐妹. Each side's x.w children are then tied to the
                // new partner.
                case "夫妻关系":
                    {
                        if (Program.AddRelationship(ref joUnitA, ref joUnitB, "夫妻关系"))
                        {
                            Program.AddIntimAB(ref joUnitA, ref joUnitB, PlayerID, BaseIn["夫妻关系"]);

                            JObject joParent;
                            // Each parent slot of B that is not an empty string adds A as that
                            // parent's 义理 child. The id is read again from P0 at the write-back.
                            if (P0(joUnitB) != string.Empty)
                            {
                                
                                joParent = (JObject)joDataUnit["allUnit"][P0(joUnitB)];
                                if (Program.AddRelationship(ref joParent, ref joUnitA, "义理亲子关系"))
                                    Program.AddIntimAB(ref joParent, ref joUnitA, PlayerID, BaseIn["义理亲子关系"]);
                                if (joParent != null) joDataUnit["allUnit"][P0(joUnitB)] = joParent;
                            }
                            if (P1(joUnitB) != string.Empty)
                            {
                                
                                joParent = (JObject)joDataUnit["allUnit"][P1(joUnitB)];
                                if (Program.AddRelationship(ref joParent, ref joUnitA, "义理亲子关系"))
                                    Program.AddIntimAB(ref joParent, ref joUnitA, PlayerID, BaseIn["义理亲子关系"]);
                                if (joParent != null) joDataUnit["allUnit"][P1(joUnitB)] = joParent;
                            }

                            // The same step from A's side: each parent of A gains B as an 义理
                            // child.
                            if (P0(joUnitA) != string.Empty)
                            {
                                joParent = (JObject)joDataUnit["allUnit"][P0(joUnitA)];
                                if (Program.AddRelationship(ref joParent, ref joUnitB, "义理亲子关系"))
                                    Program.AddIntimAB(ref joParent, ref joUnitB, PlayerID, BaseIn["义理亲子关系"]);
                                if (joParent != null) joDataUnit["allUnit"][P0(joUnitA)] = joParent;
                            }
                            if (P1(joUnitA) != string.Empty)
                            {
                                joParent = (JObject)joDataUnit["allUnit"][P1(joUnitA)];
                                if (Program.AddRelationship(ref joParent, ref joUnitB, "义理亲子关系"))
                                    Program.AddIntimAB(ref joParent, ref joUnitB, PlayerID, BaseIn["义理亲子关系"]);
                                if (joParent != null) joDataUnit["allUnit"][P1(joUnitA)] = joParent;
                            }

                            // B's x.r siblings each gain A as 义兄弟姐妹, then A's x.r siblings each
                            // gain B.
                            if (joUnitB["x"]["r"].HasValues)
                            {
                                foreach (JToken tj in (JArray)joUnitB["x"]["r"])
                                {
                                    string SiblingID = (string)tj;
                                    JObject joSibling = (JObject)joDataUnit["allUnit"][SiblingID];
                                    if (Program.AddRelationship(ref joSibling, ref joUnitA, "义兄弟姐妹关系"))
                                        Program.AddIntimAB(ref joSibling, ref joUnitA, PlayerID, BaseIn["义兄弟姐妹关系"]);
                                    if (joSibling != null)
                                        joDataUnit["allUnit"][SiblingID] = joSibling;
                                }
                            }
                            if (joUnitA["x"]["r"].HasValues)
                                {
                                    foreach (JToken tj in (JArray)joUnitA["x"]["r"])
                                    {
                                        string SiblingID = (string)tj;
                                        JObject joSibling = (JObject)joDataUnit["allUnit"][SiblingID];
                                        if (Program.AddRelationship(ref joSibling, ref joUnitB, "义兄弟姐妹关系"))
                                            Program.AddIntimAB(ref joSibling, ref joUnitB, PlayerID, BaseIn["义兄弟姐妹关系"]);
                                        if (joSibling != null)
                                            joDataUnit["allUnit"][SiblingID] = joSibling;
                                    }
                                }
                            // Each id in B's x.w is tied to A, either as 亲子 or as 义理亲子. It uses
                            // the same kind of test as the 亲子关系 case, but weighs A's q.y against
                            // the child's. An id of no living unit is skipped, here and for A's x.w.
                            if (joUnitB["x"]["w"].HasValues)
                            {
                                foreach (JToken tj in (JArray)joUnitB["x"]["w"])
                                {
                                    string ChildID = (string)tj;
                                    JObject joChild = (JObject)joDataUnit["allUnit"][ChildID];
                                    // Unlike the earlier loops, an id with no unit is skipped
                                    // before any AddRelationship call.
                                    if (joChild == null) continue;
                                    //B第n子
                                    if (((P0(joChild) == string.Empty) || (P1(joChild) == string.Empty)) && ((int)joUnitA["q"]["y"] - 240 > (int)joChild["q"]["y"]) && ((int)joUnitA["q"]["r"] != (int)joUnitB["q"]["r"]))
                                    {
                                        // A becomes the natural parent. Otherwise A becomes an 义理
                                        // parent unless RelationBinA already says A is the child's
                                        // parent.
                                        if (Program.AddRelationship(ref joUnitA, ref joChild, "亲子关系"))
                                            Program.AddIntimAB(ref joUnitA, ref joChild, PlayerID, BaseIn["亲子关系"]);
                                    }
                                    else
                                        if (Program.RelationBinA(joChild, UnitAID) != "parent")
                                    {
                                        if (Program.AddRelationship(ref joUnitA, ref joChild, "义理亲子关系"))
                                            Program.AddIntimAB(ref joUnitA, ref joChild, PlayerID, BaseIn["义理亲子关系"]);
                                    }
                                    if (joChild != null)
                                        joDataUnit["allUnit"][ChildID] = joChild;
                                }
                            }
                            if (joUnitA["x"]["w"].HasValues)
                            {
                                foreach (JToken tj in (JArray)joUnitA["x"]["w"])
                                {
                                    string ChildID = (string)tj;
                                    JObject joChild = (JObject)joDataUnit["allUnit"][ChildID];
                                    if (joChild == null) continue;
                                    //A第n子
                                    if (((P0(joChild) == string.Empty) || (P1(joChild) == string.Empty)) && ((int)joUnitB["q"]["y"] - 240 > (int)joChild["q"]["y"]) && ((int)joUnitA["q"]["r"] != (int)joUnitB["q"]["r"]))
                                    {
                                        if (Program.AddRelationship(ref joUnitB, ref joChild, "亲子关系"))
                                            Program.AddIntimAB(ref joUnitB, ref joChild, PlayerID, BaseIn["亲子关系"]);
                                    }
                                    else
                                        if (Program.RelationBinA(joChild, UnitBID) != "parent")
                                    {
                                        if (Program.AddRelationship(ref joUnitB, ref joChild, "义理亲子关系"))
                                            Program.AddIntimAB(ref joUnitB, ref joChild, PlayerID, BaseIn["义理亲子关系"]);
                                    }
                                    if (joChild != null)
                                        joDataUnit["allUnit"][ChildID] = joChild;
                                }
                            }
                            // Stored last, after every relative has been written, so allUnit ends
                            // with the final A and B objects.
                            joDataUnit["allUnit"][UnitAID] = joUnitA;
                            joDataUnit["allUnit"][UnitBID] = joUnitB;
                        }
                    }
                    break;
                // 道侣关系 and 师徒关系 below link only A and B, with their own BaseIn amount, and spread
                // nothing to relatives.
                case "道侣关系":
                    {
                        if (Program.AddRelationship(ref joUnitA, ref joUnitB, "道侣关系"))
                        {
                            Program.AddIntimAB(ref joUnitA, ref joUnitB, PlayerID, BaseIn["道侣关系"]);
                            joDataUnit["allUnit"][UnitAID] = joUnitA;
                            joDataUnit["allUnit"][UnitBID] = joUnitB;
                        }
                    }
                    break;
                case "师徒关系":
                    {
                        if (Program.AddRelationship(ref joUnitA, ref joUnitB, "师徒关系"))
                        {
                            Program.AddIntimAB(ref joUnitA, ref joUnitB, PlayerID, BaseIn["师徒关系"]);
                            joDataUnit["allUnit"][UnitAID] = joUnitA;
                            joDataUnit["allUnit"][UnitBID] = joUnitB;
                        }
                    }
                    break;
            }

        }




        #endregion

        #region 存档修改
        /// <summary>
        /// Needs a chosen save folder. The cache is written only while bsavedata is set, but the
        /// button reads 保存成功！ in either case.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(SavedataFolder)) return;
            if (bsavedata)
            {
                toolStripStatusLabel1.Text = "保存人物数据";
                Program.SaveCache(pathDataUnit, SavedataFolder);
            }
            button14.Text = "保存成功！";
        }

        /// <summary>
        /// 检查人物关系是否混乱
        /// </summary>
        private bool FindDuplication(JObject joUnit)
        {
            // Every relative list is checked with no early return. The result is true if
            // RelationBinA reports "multistatus" for any id, so one clash is enough.
            bool berr = false;
            //禁止任何关系的多重性，除了情侣等
            //亲子 
            if (Program.RelationBinA(joUnit, P0(joUnit)) == "multistatus")
                berr = true;
            if (Program.RelationBinA(joUnit, P1(joUnit)) == "multistatus")
                berr = true;
            //子女
            if (joUnit["x"]["w"].HasValues)
                foreach (JToken tj in (JArray)joUnit["x"]["w"])
                {
                    string id = (string)tj;
                    // The same check is repeated for every id in each list: x.w, x.e, x.r, x.t,
                    // x.y, x.u, x.o, x.p and x.a.
                    if (Program.RelationBinA(joUnit, id) == "multistatus")
                        berr = true;
                }
            //私生子女
            if (joUnit["x"]["e"].HasValues)
                foreach (JToken tj in (JArray)joUnit["x"]["e"])
                {
                    string id = (string)tj;
                    if (Program.RelationBinA(joUnit, id) == "multistatus")
                        berr = true;
                }
            //兄弟姐妹
            if (joUnit["x"]["r"].HasValues)
                foreach (JToken tj in (JArray)joUnit["x"]["r"])
                {
                    string id = (string)tj;
                    if (Program.RelationBinA(joUnit, id) == "multistatus")
                        berr = true;
                }
            //义父母
            if (joUnit["x"]["t"].HasValues)
                foreach (JToken tj in (JArray)joUnit["x"]["t"])
                {
                    string id = (string)tj;
                    if (Program.RelationBinA(joUnit, id) == "multistatus")
                        berr = true;
                }
            //义子女
            if (joUnit["x"]["y"].HasValues)
                foreach (JToken tj in (JArray)joUnit["x"]["y"])
                {
                    string id = (string)tj;
                    if (Program.RelationBinA(joUnit, id) == "multistatus")
                        berr = true;
                }
            //义兄弟姐妹
            if (joUnit["x"]["u"].HasValues)
                foreach (JToken tj in (JArray)joUnit["x"]["u"])
                {
                    string id = (string)tj;
                    if (Program.RelationBinA(joUnit, id) == "multistatus")
                        berr = true;
                }
            //夫妻
            if (Program.RelationBinA(joUnit, (string)joUnit["x"]["i"]) == "multistatus")
                berr = true;
            //道侣
            if (joUnit["x"]["o"].HasValues)
                foreach (JToken tj in (JArray)joUnit["x"]["o"])
                {
                    string id = (string)tj;
                    if (Program.RelationBinA(joUnit, id) == "multistatus")
                        berr = true;
                }
            //师父
            if (joUnit["x"]["p"].HasValues)
                foreach (JToken tj in (JArray)joUnit["x"]["p"])
                {
                    string id = (string)tj;
                    if (Program.RelationBinA(joUnit, id) == "multistatus")
                        berr = true;
                }
            //徒弟
            if (joUnit["x"]["a"].HasValues)
                foreach (JToken tj in (JArray)joUnit["x"]["a"])
                {
                    string id = (string)tj;
                    if (Program.RelationBinA(joUnit, id) == "multistatus")
                        berr = true;
                }
            // The spouse id in x.i is checked on its own, as a single value rather than a list.
            return berr;
        }
        #endregion
        #region 昆仑镜

        /// <summary>
        /// Entering the 昆仑镜 tab only updates the status bar.
        /// </summary>
        private void tabPage4_Enter(object sender, EventArgs e)
        {

            toolStripStatusLabel1.Text = "昆仑镜 摄身";
        }


        /// <summary>
        /// The trimmed text is kept in ReinName0 and ReinName1, which button15 passes to
        /// SearchUnit.
        /// </summary>
        private void textBox11_TextChanged(object sender, EventArgs e)
        {
            ReinName0 = textBox11.Text.Trim();
        }

        private void textBox12_TextChanged(object sender, EventArgs e)
        {
            ReinName1 = textBox12.Text.Trim();
        }

        /// <summary>
        /// Every click reloads unit data from pathDataUnit, which replaces the in-memory
        /// joDataUnit, and then searches it by the two names.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(SavedataFolder)) return;
            toolStripStatusLabel1.Text = "读取人物数据";
            joDataUnit = Program.ReadjofromJson(pathDataUnit);
            if (joDataUnit == null || !joDataUnit.HasValues) return;
            // With both names empty there is nothing to search, so the result box and export
            // button are left unchanged.
            if (string.IsNullOrEmpty(ReinName0) && string.IsNullOrEmpty(ReinName1)) return;
            richTextBox6.Clear();
            button16.Text = "导出人物";
            toolStripStatusLabel1.Text = "搜索查询人物";
            List<JToken> joUnitList = Program.SearchUnit(joDataUnit,ReinName0, ReinName1);
            if (joUnitList.Count == 0)
            {
                richTextBox6.AppendText("未找到摄身对象！");
                return;
            }
            // Repeated clicks step through the matches and wrap. With 3 matches and ReinIndex at
            // 2, it becomes 3, which is more than 3 - 1 = 2, so it resets to 0. The same reset
            // catches an index left high by a longer earlier result.
            ReinIndex++;
            if (ReinIndex > joUnitList.Count - 1) ReinIndex = 0;
            joUnitRein = (JObject)joUnitList[ReinIndex];
            toolStripStatusLabel1.Text = "已找到人物，调出基本信息";
            // The unit's "o" value is kept as its id and later used as the default export file
            // name.
            UnitReinID = (string)joUnitRein["o"];
            // This unit takes the carry-over's place, so 开始转世 needs a fresh import and check.
            bCheckRein = false;
            this.ShowNPCinfo(joUnitRein, richTextBox6);
            toolStripStatusLabel1.Text = "查询人物完成";
        }
        /// <summary>
        /// Exports the unit found by button15. The unit's relations are cleared first, and with
        /// checkBox4 ticked part of its AI data is also reset, before it is written.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {
            if (SavedataFolder == null || joUnitRein == null) return;
            // The dialog opens with the unit's id as the suggested file name.
            saveFileDialog1.FileName = UnitReinID;
            DialogResult drSaveFile = saveFileDialog1.ShowDialog();
            if (drSaveFile == DialogResult.OK)
            {
                pathUnitRein = saveFileDialog1.FileName;
                toolStripStatusLabel1.Text = "重置人物关系、好感度";
                // Done only after the user confirms a path. Cancelling leaves joUnitRein unreset
                // and writes no file.
                Program.ResetNPCRelation(ref joUnitRein);
                if (checkBox4.Checked)
                {
                    toolStripStatusLabel1.Text = "实验性重置部分ai数据";
                    Program.ResetNPCaiData(ref joUnitRein);
                }
                // The file written is the one later read back by button21 on the import side.
                Program.WritejotoJson(pathUnitRein, joUnitRein);
                textBox13.Text = pathUnitRein;
                richTextBox6.Clear();
                this.ShowNPCinfo(joUnitRein, richTextBox6);
                button16.Text = "摄身成功！";
                toolStripStatusLabel1.Text = "导出人物完成";
            }
            else
            {
                toolStripStatusLabel1.Text = "导出人物失败";
            }
        }
        #endregion


        #region 地图开发
        /// <summary>
        /// Replaces openGridPoints with an empty object, clearing every opened point. The map is
        /// read from disk only if it is not in memory yet, and only the in-memory joDataMap is
        /// changed here.
        /// </summary>
        private void button18_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(SavedataFolder)) return;
            if (joDataMap == null) joDataMap = Program.ReadjofromJson(pathDataMap);
            toolStripStatusLabel1.Text = "开启全图迷雾";
            joDataMap["openGridPoints"] = new JObject();
        }

        /// <summary>
        /// Refills openGridPoints with one empty-string key per cell of a 200 by 200 grid, 40000
        /// keys in all.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(SavedataFolder)) return;
            if (joDataMap == null) joDataMap = Program.ReadjofromJson(pathDataMap);
            toolStripStatusLabel1.Text = "关闭全图迷雾";
            joDataMap["openGridPoints"] = new JObject();
            for (int i = 0; i < 200; i++)
                for (int j = 0; j < 200; j++)
                {
                    // The key is i * 10000 + j; for i = 3 and j = 7 it is "30007". This is the
                    // same layout as y * 10000 + x used for sect and town points, so i plays y and
                    // j plays x.
                    String name = (i * 10000 + j).ToString();
                    ((JObject)joDataMap["openGridPoints"]).Add(name, "");
                }
        }


        /// <summary>
        /// Adds the grid key of every point of every sect in allBuild to the map's opened set.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(SavedataFolder)) return;
            if (joDataBuildSchool == null) joDataBuildSchool = Program.ReadjofromJson(pathDataBuildSchool);
            if (joDataMap == null) joDataMap = Program.ReadjofromJson(pathDataMap);
            toolStripStatusLabel1.Text = "发现所有宗门";
            foreach (JToken jt in joDataBuildSchool["allBuild"])
            {
                JProperty jp = (JProperty)jt;
                JArray jaPoints = (JArray)jp.Value["points"];
                foreach (JToken jt1 in jaPoints)
                {
                    String ps = (string)jt1;
                    // Each point is an "x,y" string. Convert.ToInt32 throws FormatException on a
                    // part that is not a number.
                    String[] psarr = ps.Split(',');
                    int x = Convert.ToInt32(psarr[0]);
                    int y = Convert.ToInt32(psarr[1]);
                    // Example: the point "12,34" gives 34 * 10000 + 12 = 340012.
                    String name = (y * 10000 + x).ToString();
                    // JObject.Add throws on a key that already exists, so points already open, or
                    // shared by two sites, are skipped.
                    if (joDataMap["openGridPoints"][name] == null)
                        ((JObject)joDataMap["openGridPoints"]).Add(name, "");
                }
            }
        }

        /// <summary>
        /// Does the same as the sect handler, for every town in the town build data.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(SavedataFolder)) return;
            if (joDataBuildTown == null) joDataBuildTown = Program.ReadjofromJson(pathDataBuildTown);
            if (joDataMap == null) joDataMap = Program.ReadjofromJson(pathDataMap);
            toolStripStatusLabel1.Text = "发现所有城镇";
            foreach (JToken jt in joDataBuildTown["allBuild"])
            {
                JProperty jp = (JProperty)jt;
                JArray jaPoints = (JArray)jp.Value["points"];
                foreach (JToken jt1 in jaPoints)
                {
                    String ps = (string)jt1;
                    String[] psarr = ps.Split(',');
                    int x = Convert.ToInt32(psarr[0]);
                    int y = Convert.ToInt32(psarr[1]);
                    String name = (y * 10000 + x).ToString();
                    if (joDataMap["openGridPoints"][name] == null)
                        ((JObject)joDataMap["openGridPoints"]).Add(name, "");
                }
            }
        }
        #endregion

        #region 转世重生
        /// <summary>
        /// 神念祭官 导入转世人物
        /// </summary>
        private void button21_Click(object sender, EventArgs e)
        {
            // Both follow-up buttons get their labels back, so results of an earlier import don't
            // carry over.
            button22.Text = "开始转世";
            button23.Text = "确认保存";
            // Only null is rejected here, unlike the IsNullOrEmpty checks in the other handlers.
            if (SavedataFolder == null)
            {
                toolStripStatusLabel1.Text = "请先选择来世存档";
                return;
            }
            toolStripStatusLabel1.Text = "请选择转世人物文件";
            DialogResult dr = openFileDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
                pathUnitRein = openFileDialog1.FileName;
                joUnitRein = Program.ReadjofromJson(pathUnitRein);
                // A file without q, o or x is not taken as a single-unit file. joUnitRein is
                // cleared so later steps can't use a half-loaded unit.
                if (joUnitRein == null || joUnitRein["q"] == null || joUnitRein["o"] == null || joUnitRein["x"] == null)
                {
                    toolStripStatusLabel1.Text = "非正确单人信息文件，请重新导入";
                    joUnitRein = null; return;
                }
                UnitReinID = (string)joUnitRein["o"];
                textBox14.Text = pathUnitRein;
                richTextBox7.Clear();
                richTextBox7.AppendText("转世角色：");
                this.ShowNPCinfo(joUnitRein, richTextBox7);
                toolStripStatusLabel1.Text = "导入转世人物成功";
                toolStripStatusLabel1.Text = "读取来世数据";
                // All target-save data is reloaded from disk, replacing what was in memory, before
                // the player is looked up.
                joDataUnit = Program.ReadjofromJson(pathDataUnit);
                joDataUnitDie = Program.ReadjofromJson(pathDataUnitDie);
                joDataWorld = Program.ReadjofromJson(pathDataWorld);
                joDataBuildSchool = Program.ReadjofromJson(pathDataBuildSchool);
                joDataMap = Program.ReadjofromJson(pathDataMap);
                // Without unit or world data the import stops here. The unit stays loaded, but
                // CheckRein is not run.
                if (joDataUnit == null || joDataWorld == null || !joDataWorld.HasValues || !joDataUnit.HasValues) return;
                PlayerID = (string)joDataWorld["playerUnitID"];
                // The player's sect, whose apprenticeModel button24 sets; null where the player has none.
                joSchool = (JObject)joDataBuildSchool["allBuild"].Children<JProperty>().Select(p => p.Value).FirstOrDefault(s => Program.UnitPosition((JObject)s, PlayerID) != string.Empty);
                richTextBox7.AppendText("\n来世玩家角色：" + PlayerID + this.getName(PlayerID));
                toolStripStatusLabel1.Text = "开始检查";
                // Runs only after the unit, the target-save data, PlayerID and joSchool are all in
                // place.
                CheckRein();
            }
        }

        #endregion


    }
}

/*
 * Boots the Windows Forms editor and holds the static helpers it uses to turn game save caches
 * into editable JSON and back, and to change unit records inside that JSON. Files whose names
 * contain "cache" are decrypted and decompressed into a Temp subfolder by CreateJsons. They are
 * loaded and saved with ReadjofromJson and WritejotoJson, and written back through SaveCache,
 * which compresses and then encrypts. The record helpers work on JObjects by short keys: under a
 * unit's "x" object, relation slots and the intimacy values x.s (toward the player) and x.d (per
 * unit id). Relation labels from RelationBinA are combined by JudgeRelationshipAB, whose Chinese
 * labels are the cases AddRelationship accepts.
 */
using System;
using System.Collections.Generic;
using guigubahuang_SaveEditor_Cryptography;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace guigubahuangArtifacts
{
    /// <summary>
    /// Static holder for the entry point and every helper, so it keeps no per-save state. The only
    /// shared fields are the cipher key and IV constants and the id generator's character set and
    /// Random.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Encrypt and Decrypt pass this same key and IV pair to Cryptography.Crypto, so they must
        /// stay matched for a file written by EncryptToFile to read back through DecryptToFile.
        /// </summary>
        private const string CryptoKey = "<save-crypto-key>";
        private const string CryptoIV = "<save-crypto-iv>";

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both rendering settings are set before the first form is built, because Windows
            // Forms rejects SetCompatibleTextRenderingDefault once a window has been created. Run
            // then blocks on the message loop until the main form closes.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }

        /// <summary>
        /// 得到游戏本体解密后的数据文件
        /// </summary>
        /// <param name="SavedataFolder">游戏存档文件夹</param>
        /// <returns>解密后的文件是否生成</returns>
        public static bool CreateJsons(string SavedataFolder)
        {
            // Picks files whose names contain "cache" in any letter case. With fewer than seven
            // such files the method returns false before creating the Temp folder or writing
            // anything.
            string[] fileNames = Directory.GetFiles(SavedataFolder).Where(f => Path.GetFileName(f).IndexOf("cache", StringComparison.OrdinalIgnoreCase) >= 0).ToArray();
            if (fileNames.Length < 7)
            {
                return false;
            }
            // Decrypted JSON goes to a Temp subfolder of the save folder, which is created on
            // first use. Files already there with the same output name are overwritten by
            // DecryptToFile.
            string TempFolder = Path.Combine(SavedataFolder, "Temp\\");
            if (!Directory.Exists(TempFolder))
            {
                Directory.CreateDirectory(TempFolder);
            }
            foreach (string fullfilename in fileNames)
            {
                //得到扩展名
                string extension = Path.GetExtension(fullfilename);
                // The filter is stricter than the one above: the extension must be exactly
                // ".cache" or the whole name exactly "CacheData", both compared case-sensitively.
                // A file named "OldCache.bak", for example, passes the first filter but is skipped
                // here.
                string fileName = Path.GetFileName(fullfilename);
                //如果后缀名不是.cache或者名称不是CacheData则跳过
                if (extension != ".cache" && fileName != "CacheData")
                {
                    continue;
                }
                string filenameNoEx = Path.GetFileNameWithoutExtension(fullfilename);
                // The base name is passed through Cryptography.FilenameCrypto in its false
                // direction before ".json" is added. SaveCache applies the true direction to the
                // JSON name to rebuild the save file name.
                string FileOutputPath = Path.Combine(TempFolder, Cryptography.FilenameCrypto(filenameNoEx, false) + ".json");
                //解密数据写入json文件
                DecryptToFile(fullfilename, FileOutputPath);
            }
            // The result is true once the count check passes, even if every file was then skipped
            // by the name filter.
            return true;
        }

        /// <summary>
        /// Rebuilds one save file from an edited JSON file in the Temp folder and writes it into
        /// SavedataFolder, replacing any file of that name. Doing nothing on an empty argument lets
        /// callers pass unset paths.
        /// </summary>
        public static void SaveCache(string jsonpath, string SavedataFolder)
        {
            if (string.IsNullOrEmpty(jsonpath) | string.IsNullOrEmpty(SavedataFolder)) return;
            string FilenameNoEx = Path.GetFileNameWithoutExtension(jsonpath);
            string fullPath;
            // A JSON whose base name is "CacheData" maps to a save file with no extension. Any
            // other name gets ".cache" after its FilenameCrypto result, matching the two kinds of
            // files that CreateJsons accepts.
            if (FilenameNoEx == "CacheData")
                fullPath = Path.Combine(SavedataFolder, Cryptography.FilenameCrypto(FilenameNoEx, true));
            else
                fullPath = Path.Combine(SavedataFolder, Cryptography.FilenameCrypto(FilenameNoEx, true) + ".cache");
            EncryptToFile(jsonpath, fullPath);
        }

        /// <summary>
        /// Json解密
        /// </summary>
        /// <param name="filepath">存档文件路径</param>
        public static void DecryptToFile(string filepath, string outputjsonpath)
        {
            // FileMode.Create makes or truncates the output file, so rerunning the decrypt
            // replaces the old JSON rather than appending to it.
            using (FileStream outputstream = new FileStream(outputjsonpath, FileMode.Create))
            {
                using (StreamWriter jo = new StreamWriter(outputstream))
                {
                    //读取加密数据
                    byte[] byt_EncryptedContent = File.ReadAllBytes(filepath);
                    //写入解密数据
                    jo.Write(Encoding.UTF8.GetString(Decrypt(byt_EncryptedContent)));
                    // The decrypted bytes are read as UTF-8 text. StreamWriter's default encoding
                    // writes them back as UTF-8, so the JSON on disk keeps the same text.
                    jo.Flush();
                }
            }
        }

        /// <summary>
        /// Reverses Encrypt step by step. It decrypts first with the shared key and IV and then
        /// passes the result to Cryptography.Compress with false to undo the compression.
        /// </summary>
        public static byte[] Decrypt(byte[] byt_content)
        {
            return Cryptography.Compress(Cryptography.Crypto(byt_content, CryptoKey, CryptoIV, false), false);
        }

        /// <summary>
        /// Writes the encrypted form of a JSON file's bytes to outputfilepath, creating or
        /// truncating it. The source file is not parsed, so any bytes in it are carried through
        /// unchanged.
        /// </summary>
        public static void EncryptToFile(string jsonpath, string outputfilepath)
        {
            using (FileStream outputstream = new FileStream(outputfilepath, FileMode.Create))
            {
                using (BinaryWriter jc = new BinaryWriter(outputstream))
                {
                    //读取Json文件数据
                    byte[] byt_Content = File.ReadAllBytes(jsonpath);
                    //写入加密数据
                    jc.Write(Encrypt(byt_Content));
                    // BinaryWriter.Write with a byte array writes the raw bytes with no length
                    // prefix, so the file holds exactly what Encrypt returned.
                    jc.Flush();
                }
            }
        }

        public static byte[] Encrypt(byte[] byt_Content)
        {
            // Compresses and then encrypts, the exact inverse of Decrypt's order, so
            // Decrypt(Encrypt(b)) is meant to give back b.
            return Cryptography.Crypto(Cryptography.Compress(byt_Content, true), CryptoKey, CryptoIV, true);
        }

        /// <summary>
        ///  重置目标关系清单
        /// </summary>
        /// <param name="joNPC">目标NPC</param>
        public static void ResetNPCRelation(ref JObject joNPC)
        {
            // Empties every relation slot that RelationBinA reads: parent ids x.q[0] and x.q[1],
            // the relation arrays and the spouse string x.i. Intimacy toward the player x.s
            // becomes 0 and the per-unit intimacy map x.d an empty object. Slots are set to empty
            // strings rather than removed, because AddRelationship fills parent and spouse slots
            // only when they hold an empty string. The top-level "u" and x.f are cleared as well.
            joNPC["u"] = string.Empty;
            joNPC["x"]["q"][0] = string.Empty;
            joNPC["x"]["q"][1] = string.Empty;
            joNPC["x"]["w"] = new JArray();
            joNPC["x"]["e"] = new JArray();
            joNPC["x"]["r"] = new JArray();
            joNPC["x"]["t"] = new JArray();
            joNPC["x"]["y"] = new JArray();
            joNPC["x"]["u"] = new JArray();
            joNPC["x"]["i"] = string.Empty;
            joNPC["x"]["o"] = new JArray();
            joNPC["x"]["p"] = new JArray();
            joNPC["x"]["a"] = new JArray();
            joNPC["x"]["s"] = 0d;
            joNPC["x"]["d"] = new JObject();
            joNPC["x"]["f"] = new JObject();
        }

        /// <summary>
        /// Resets parts of a unit's AI data and sets "i" to 60. The "globalData" entry is a JSON
        /// document stored as a string, not a nested object. It is parsed, five keys are replaced
        /// with empty containers, and it is saved back as compact text so it stays a string. Any
        /// missing step on the path c.objData.allObject[""] throws.
        /// </summary>
        public static void ResetNPCaiData(ref JObject joNPC)
        {
            joNPC["i"] = 60;
            joNPC["c"]["allGoalBackReceive"] = new JArray();
            joNPC["c"]["allGoalBackSend"] = new JArray();
            string strobjData = (string)joNPC["c"]["objData"]["allObject"][""]["globalData"];
            JObject joobjData = JObject.Parse(strobjData);
            joobjData["battleFailedUnit"] = new JObject();
            joobjData["dieUnitData"] = new JArray();
            joobjData["monthDrill"] = new JArray();
            joobjData["monthChat"] = new JArray();
            joobjData["discoveryUnit"] = new JObject();
            strobjData = joobjData.ToString(formatting: Formatting.None);
            joNPC["c"]["objData"]["allObject"][""]["globalData"] = strobjData;
        }

        /// <summary>
        /// Overwrites the same relation fields that the one-argument overload clears with the
        /// values from another unit record jtNPC. The target's relations then mirror the source's.
        /// </summary>
        public static void ResetNPCRelation(ref JObject joNPC, JObject jtNPC)
        {
            joNPC["u"] = jtNPC["u"];
            joNPC["x"]["q"][0] = jtNPC["x"]["q"][0];
            joNPC["x"]["q"][1] = jtNPC["x"]["q"][1];
            joNPC["x"]["w"] = jtNPC["x"]["w"];
            joNPC["x"]["e"] = jtNPC["x"]["e"];
            joNPC["x"]["r"] = jtNPC["x"]["r"];
            joNPC["x"]["t"] = jtNPC["x"]["t"];
            joNPC["x"]["y"] = jtNPC["x"]["y"];
            joNPC["x"]["u"] = jtNPC["x"]["u"];
            joNPC["x"]["i"] = jtNPC["x"]["i"];
            joNPC["x"]["o"] = jtNPC["x"]["o"];
            joNPC["x"]["p"] = jtNPC["x"]["p"];
            joNPC["x"]["a"] = jtNPC["x"]["a"];
            joNPC["x"]["s"] = jtNPC["x"]["s"];
            joNPC["x"]["d"] = jtNPC["x"]["d"];
            joNPC["x"]["f"] = jtNPC["x"]["f"];
        }

        /// <summary>
        /// Like the overload above, but the source is a record of another shape. Its "t" feeds the
        /// top-level "u", and its relation slots sit under "d" instead of "x".
        /// </summary>
        public static void ResetNPCDieRelation(ref JObject joNPC, JObject jdNPC)
        {
            joNPC["u"] = jdNPC["t"];
            joNPC["x"]["q"][0] = jdNPC["d"]["q"][0];
            joNPC["x"]["q"][1] = jdNPC["d"]["q"][1];
            joNPC["x"]["w"] = jdNPC["d"]["w"];
            joNPC["x"]["e"] = jdNPC["d"]["e"];
            joNPC["x"]["r"] = jdNPC["d"]["r"];
            joNPC["x"]["t"] = jdNPC["d"]["t"];
            joNPC["x"]["y"] = jdNPC["d"]["y"];
            joNPC["x"]["u"] = jdNPC["d"]["u"];
            joNPC["x"]["i"] = jdNPC["d"]["i"];
            joNPC["x"]["o"] = jdNPC["d"]["o"];
            joNPC["x"]["p"] = jdNPC["d"]["p"];
            joNPC["x"]["a"] = jdNPC["d"]["a"];
            joNPC["x"]["s"] = jdNPC["d"]["s"];
            joNPC["x"]["d"] = jdNPC["d"]["d"];
            joNPC["x"]["f"] = jdNPC["d"]["f"];
        }

        /// <summary>
        /// Removes unitid from every membership array of a school record and clears the main slot
        /// if it holds that id. The unit's entry in intimToUnit is also dropped. Each query is
        /// turned into a List first, because removing tokens from a JArray while a lazy LINQ query
        /// still walks it would break the enumeration. Every copy of the id is removed, duplicates
        /// included.
        /// </summary>
        public static void ReleaseSchoolMember(ref JObject joSchool, string unitid)
        {
            (from i in (JArray)joSchool["honorUnit"] where (string)i == unitid select i).ToList().ForEach(i => i.Remove());
            (from i in (JArray)joSchool["npcOut"] where (string)i == unitid select i).ToList().ForEach(i => i.Remove());
            (from i in (JArray)joSchool["npcIn"] where (string)i == unitid select i).ToList().ForEach(i => i.Remove());
            (from i in (JArray)joSchool["npcInherit"] where (string)i == unitid select i).ToList().ForEach(i => i.Remove());
            (from i in (JArray)joSchool["npcElders"] where (string)i == unitid select i).ToList().ForEach(i => i.Remove());
            (from i in (JArray)joSchool["npcBigElders"] where (string)i == unitid select i).ToList().ForEach(i => i.Remove());
            if ((string)joSchool["npcSchoolMain"] == unitid) joSchool["npcSchoolMain"] = string.Empty;
            if (joSchool["intimToUnit"][unitid] != null) joSchool["intimToUnit"][unitid].Parent.Remove();
        }

        /// <summary>
        /// Returns a unit record to a starting state. It rewrites many numeric fields under "q",
        /// copies base values from "w" into paired current and maximum slots, clears names and
        /// titles, and strips all other entries from "k". Only the breakthrough pill described in
        /// the Chinese comment below is kept among the props, and the optional "b" and "n" blocks
        /// are zeroed when present.
        /// </summary>
        public static void ResetNPC(ref JObject joNPC)
        {
            //重置空间
            joNPC["q"]["y"] = 193;
            joNPC["q"]["u"] = 960;
            joNPC["q"]["o"] = 100;
            joNPC["q"]["p"] = 100;
            joNPC["q"]["a"] = 0;
            joNPC["q"]["s"] = 0;
            joNPC["q"]["d"] = 1;
            joNPC["q"]["j"] = 12;
            joNPC["q"]["we"] = 0;
            joNPC["q"]["wr"] = 0;
            joNPC["q"]["l"] = 100;
            joNPC["q"]["z"] = 100;
            //重置基础信息
            joNPC["q"]["x"] = joNPC["w"]["q"];
            joNPC["q"]["c"] = joNPC["w"]["q"];
            joNPC["q"]["v"] = joNPC["w"]["w"];
            joNPC["q"]["b"] = joNPC["w"]["w"];
            joNPC["q"]["n"] = joNPC["w"]["e"];
            joNPC["q"]["m"] = joNPC["w"]["e"];
            joNPC["q"]["1"] = joNPC["w"]["r"];
            joNPC["q"]["2"] = joNPC["w"]["t"];
            joNPC["q"]["5"] = 80;
            joNPC["q"]["6"] = 80;
            joNPC["q"]["qx"] = 100;
            joNPC["q"]["qc"] = 100;
            joNPC["q"]["qn"] = new JArray();
            joNPC["t"] = 3; //aitype
            joNPC["y"] = 1; //initcount
            // The player id is taken from "a". When that is empty it falls back to the first entry
            // in "k" whose q.w[3] equals 1.
            string playerid = (string)joNPC["a"];
            if (string.IsNullOrEmpty(playerid))
            {
                foreach (JProperty unitids in joNPC["k"])
                {
                    string unitid = unitids.Name;
                    if ((int)joNPC["k"][unitid]["q"]["w"][3] == 1)
                    {
                        playerid = unitid;
                        break;
                    }
                }
            }
            joNPC["a"] = playerid;
            joNPC["s"] = string.Empty;
            joNPC["d"] = string.Empty;
            joNPC["f"][0] = string.Empty;
            joNPC["f"][1] = string.Empty;
            joNPC["f"][2] = string.Empty;
            joNPC["f"][3] = string.Empty;
            joNPC["f"][4] = string.Empty;
            joNPC["f"][5] = string.Empty;
            joNPC["f"][6] = string.Empty;
            joNPC["f"][7] = string.Empty;
            joNPC["g"] = string.Empty;
            // The kept entry is read out before "k" is replaced with a new object, then added back
            // as its only member. Swapping these steps would lose the entry.
            JToken jt = joNPC["k"][playerid];
            //重置仅玩家
            jt["q"]["w"][2] = 0;
            jt["q"]["w"][5] = 1;
            joNPC["k"] = new JObject();
            joNPC["k"][playerid] = jt;
            joNPC["z"]["lastUsePropsPillMonth"] = new JObject();
            joNPC["z"]["totalSchoolMoney"] = 0;
            //重置丹药：仅保留突破丹
            ((JArray)joNPC["z"]["allProps"]).ToList().ForEach(
                item =>
                {
                    // Props are iterated over a List copy, so removing items inside ForEach does
                    // not disturb the loop. An item whose w[1] is 10001 keeps its place with w[2]
                    // set to 500, and every other item is removed.
                    if ((int)item["w"][1] == 10001)
                        item["w"][2] = 500;
                    else
                        item.Remove();
                });
            //重置别号迷题
            joNPC["h"][0] = string.Empty;
            joNPC["h"][1] = string.Empty;
            joNPC["h"][2] = string.Empty;
            joNPC["h"][3] = string.Empty;
            joNPC["h"][4] = string.Empty;
            joNPC["j"][0] = string.Empty;
            joNPC["j"][1] = string.Empty;
            joNPC["j"][2] = string.Empty;
            //长老数据重置
            if (joNPC["b"] != null)
            {
                joNPC["b"]["q"] = 0;
                joNPC["b"]["w"] = 0;
                joNPC["b"]["e"] = new JArray();
            }
            //山庄数据清零
            if (joNPC["n"] != null)
            {
                // The block is touched only when "n" exists, so records without it are left alone.
                // All listed fields become 0 except "r", which becomes 120.
                joNPC["n"]["q"] = 0;
                joNPC["n"]["y"] = 0;
                joNPC["n"]["u"] = 0;
                joNPC["n"]["w"] = 0;
                joNPC["n"]["i"] = 0;
                joNPC["n"]["o"] = 0;
                joNPC["n"]["e"] = 0;
                joNPC["n"]["p"] = 0;
                joNPC["n"]["a"] = 0;
                joNPC["n"]["r"] = 120;
                joNPC["n"]["t"] = 0;
            }
        }

        /// <summary>
        /// 解析Json
        /// </summary>
        /// <param name="jsonpath">Json路径</param>
        /// <returns></returns>
        public static JObject ReadjofromJson(string jsonpath)
        {
            // Returns null for an empty path. The cast throws if the file's root is a JSON array
            // or value rather than an object.
            if (string.IsNullOrEmpty(jsonpath)) return null;
            using (StreamReader sr = File.OpenText(jsonpath))
            {
                return (JObject)JToken.ReadFrom(new JsonTextReader(sr));
            }
        }

        /// <summary>
        /// 将Json写入文本
        /// </summary>
        /// <param name="jsonpath">路径</param>
        /// <param name="jo">Json对象</param>

        public static void WritejotoJson(string jsonpath, JObject jo)
        {
            if (string.IsNullOrEmpty(jsonpath)) return;
            // File.CreateText replaces any existing file. A JsonTextWriter with default settings
            // writes no indentation, so the saved JSON is compact.
            using (StreamWriter sw = File.CreateText(jsonpath))
            using (JsonTextWriter jtw = new JsonTextWriter(sw))
            {
                jo.WriteTo(jtw);
            }
        }

        /// <summary>
        /// Copies a unit's appearance, full name and grade into the summary JSON at CacheDataPath
        /// and writes it back. The name is q.q[0] followed by q.q[1], the surname and given name
        /// that SearchUnit matches. A missing, empty or value-less file is left untouched.
        /// </summary>
        public static void UpdateSaveInterface(string CacheDataPath, JObject joUnit)
        {
            if (string.IsNullOrEmpty(CacheDataPath)) return;
            JObject Cache = ReadjofromJson(CacheDataPath);
            if (Cache == null || !Cache.HasValues) return;
            Cache["modelData"] = joUnit["q"]["e"];
            Cache["name"] = (string)joUnit["q"]["q"][0] + (string)joUnit["q"]["q"][1];
            Cache["gradeID"] = joUnit["q"]["d"];
            WritejotoJson(CacheDataPath, Cache);
        }

        /// <summary>
        /// Records the unit in the map's grid index and moves the view there. The key is "t,y" from
        /// the unit, e.g. t = 12 and y = 7 give "12,7". Each key holds an object whose property
        /// names are unit ids with empty-string values.
        /// </summary>
        public static void SetUnitXY(ref JObject joDataMap, JObject joUnit)
        {
            string unitid = (string)joUnit["o"];
            // The casts to int throw if "t" or "y" is missing or not a number.
            string xy = (int)joUnit["t"] + "," + (int)joUnit["y"];
            if (joDataMap["allGridUnit"][xy] == null) ((JObject)joDataMap["allGridUnit"]).Add(xy, new JObject());
            joDataMap["allGridUnit"][xy][unitid] = string.Empty;
            joDataMap["viewPoint"] = xy;
        }

        /// <summary>
        /// Moves a unit to (X, Y). It first drops the unit's id from the grid cell of its current
        /// position, then stores the new coordinates and registers them through the overload above.
        /// A cell left empty by the move stays in allGridUnit as an empty object. The same joUnit
        /// instance is returned after being changed in place.
        /// </summary>
        public static JObject SetUnitXY(ref JObject joDataMap, JObject joUnit, int X, int Y)
        {
            string unitid = (string)joUnit["o"];
            string xy = (int)joUnit["t"] + "," + (int)joUnit["y"];
            if (joDataMap["allGridUnit"][xy] != null) if (joDataMap["allGridUnit"][xy][unitid] != null) joDataMap["allGridUnit"][xy][unitid].Parent.Remove();
            joUnit["t"] = X;
            joUnit["y"] = Y;
            SetUnitXY(ref joDataMap, joUnit);
            return joUnit;
        }

        /// <summary>
        /// Moves intimacy so that UnitExchID takes the player's place. For another unit C with x.s
        /// = 30 and x.d[X] = 50, the result is x.d[P] = 30, x.s = 50 and no x.d[X]. The whole first
        /// pass must finish before the second starts, or values toward the old player would be
        /// lost.
        /// </summary>
        public static void ExchangeIntim(ref JObject joDataUnit, string PlayerID, string UnitExchID)
        {
            if (PlayerID == UnitExchID) return;
            // Pass one skips the player's own record. Every nonzero x.s is filed under the
            // player's id in x.d and x.s is zeroed. An existing x.d[PlayerID] entry is
            // overwritten.
            foreach (JProperty unitids in joDataUnit["allUnit"])
            {
                string unitid = unitids.Name;
                if (unitid == PlayerID) continue;
                decimal intimtoplayer = (decimal)joDataUnit["allUnit"][unitid]["x"]["s"];
                if (intimtoplayer != 0)
                {
                    joDataUnit["allUnit"][unitid]["x"]["d"][PlayerID] = intimtoplayer;
                    joDataUnit["allUnit"][unitid]["x"]["s"] = 0;
                }
            }
            // Pass two skips the new player's record. Any intimacy stored toward UnitExchID
            // becomes x.s and its map entry is removed. A unit with no such entry gets x.s = 0.
            foreach (JProperty unitids in joDataUnit["allUnit"])
            {
                string unitid = unitids.Name;
                if (unitid == UnitExchID) continue;
                if (joDataUnit["allUnit"][unitid]["x"]["d"][UnitExchID] != null)
                {
                    decimal intimtoplayer = (decimal)joDataUnit["allUnit"][unitid]["x"]["d"][UnitExchID];
                    joDataUnit["allUnit"][unitid]["x"]["s"] = intimtoplayer;
                    joDataUnit["allUnit"][unitid]["x"]["d"][UnitExchID].Parent.Remove();
                }
                else
                {
                    joDataUnit["allUnit"][unitid]["x"]["s"] = 0;
                }
            }
        }

        /// <summary>
        /// Returns the name of the school slot that holds NPCid, or an empty string if none does.
        /// Slots are checked in a fixed order and a later match overwrites an earlier one. An id
        /// both in npcElders and as npcSchoolMain therefore yields "npcSchoolMain".
        /// </summary>
        public static string UnitPosition(JObject joSchool, string NPCid)
        {
            string position = string.Empty;
            if (joSchool["honorUnit"].HasValues)
                foreach (var npcids in (JArray)joSchool["honorUnit"])
                {
                    string id = (string)npcids;
                    if (id == NPCid) position = "honorUnit";
                }
            if (joSchool["npcOut"].HasValues)
                foreach (var npcids in (JArray)joSchool["npcOut"])
                {
                    string id = (string)npcids;
                    if (id == NPCid) position = "npcOut";
                }
            if (joSchool["npcIn"].HasValues)
                foreach (var npcids in (JArray)joSchool["npcIn"])
                {
                    string id = (string)npcids;
                    if (id == NPCid) position = "npcIn";
                }
            if (joSchool["npcInherit"].HasValues)
                foreach (var npcids in (JArray)joSchool["npcInherit"])
                {
                    string id = (string)npcids;
                    if (id == NPCid) position = "npcInherit";
                }
            if (joSchool["npcElders"].HasValues)
                foreach (var npcids in (JArray)joSchool["npcElders"])
                {
                    string id = (string)npcids;
                    if (id == NPCid) position = "npcElders";
                }
            if (joSchool["npcBigElders"].HasValues)
                foreach (var npcids in (JArray)joSchool["npcBigElders"])
                {
                    string id = (string)npcids;
                    if (id == NPCid) position = "npcBigElders";
                }
            if ((string)joSchool["npcSchoolMain"] == NPCid) position = "npcSchoolMain";
            return position;
        }

        /// <summary>
        /// 检索弟子信息列表
        /// </summary>
        /// <param name="joDataUnit">进行检索的joDataUnit</param>
        /// <param name="name0">姓氏</param>
        /// <param name="name1">名称</param>
        /// <returns>弟子id清单</returns>
        public static List<JToken> SearchUnit(JObject joDataUnit, string name0, string name1)
        {
            // Null data or two empty names give an empty list. Each name is then tried as a unit
            // id key in allUnit, name0 first, and a hit returns just that unit. Only when neither
            // is an id does it fall back to matching surname and given name through
            // SelectUnitfromjo. So SearchUnit(jo, id, "") finds a unit by id.
            if ((string.IsNullOrEmpty(name0) & string.IsNullOrEmpty(name1)) | joDataUnit == null) return new List<JToken>();
            else if (!string.IsNullOrEmpty(name0) && joDataUnit["allUnit"][name0] != null) return new List<JToken>() { joDataUnit["allUnit"][name0] };
            else if (!string.IsNullOrEmpty(name1) && joDataUnit["allUnit"][name1] != null) return new List<JToken>() { joDataUnit["allUnit"][name1] };
            else return SelectUnitfromjo(joDataUnit, name0, name1);
        }

        public static List<JToken> SelectUnitfromjo(JObject jo, string name0, string name1)
        {
            // Matches units whose q.q[0] and q.q[1] equal name0 and name1 exactly, searching
            // anywhere under allUnit. Backslashes and quotes in the names are escaped for the query.
            Func<string, string> quoted = name => (name ?? "").Replace("\\", "\\\\").Replace("'", "\\'");
            string s = "$.allUnit..[?(@.q.q[0]=='" + quoted(name0) + "' && @.q.q[1]=='" + quoted(name1) + "')]";
            return jo.SelectTokens(s).ToList();
        }

        /// <summary>
        /// Reads A's intimacy toward B from A's record only. When B is the player the value is x.s.
        /// Otherwise it is x.d[B's id], or 0 when there is no entry. Null records or an empty
        /// player id also give 0.
        /// </summary>
        public static decimal GetIntimAtoB(JObject joA, JObject joB, string PlayerID)
        {
            if (joA == null | joB == null | string.IsNullOrEmpty(PlayerID)) return 0;
            string Bid = (string)joB["o"];
            if (Bid == PlayerID)
            {
                return (decimal)joA["x"]["s"];
            }
            else if (joA["x"]["d"][Bid] != null)
            {
                return (decimal)joA["x"]["d"][Bid];
            }
            else return 0;
        }

        /// <summary>
        /// 关系判定A的JSON得到A相对于Bid的关系
        /// </summary>
        /// <param name="joA">A的Json</param>
        /// <param name="Bid">B的Id</param>
        /// <returns></returns>
        public static string RelationBinA(JObject joA, string Bid)
        {
            // Returns A's label for B, or null on a null record or empty id. A label is set only
            // while the result is still "ordinary", and a second hit in any slot turns it into
            // "multistatus". If B is both a parent and in the master list "p", the result goes
            // "parent" then "multistatus". A duplicate of B inside one array also gives
            // "multistatus".
            if (joA == null | string.IsNullOrEmpty(Bid)) return null;
            string relationTypef = "ordinary";
            //判定父母
            if ((string)joA["x"]["q"][0] == Bid | (string)joA["x"]["q"][1] == Bid) relationTypef = relationTypef == "ordinary" ? "parent" : "multistatus";
            //判定子女
            if (joA["x"]["w"].HasValues)
                foreach (var idf in (JArray)joA["x"]["w"])
                {
                    string unitidf = (string)idf;
                    // Each loop keeps scanning after a match, so every occurrence of Bid counts
                    // toward the multistatus rule.
                    relationTypef = unitidf != Bid ? relationTypef : relationTypef == "ordinary" ? "children" : "multistatus";
                }
            //判定非婚子女
            if (joA["x"]["e"].HasValues)
                foreach (var idf in (JArray)joA["x"]["e"])
                {
                    string unitidf = (string)idf;
                    relationTypef = unitidf != Bid ? relationTypef : relationTypef == "ordinary" ? "childrenPrivate" : "multistatus";
                }
            //判定兄弟姐妹
            if (joA["x"]["r"].HasValues)
                foreach (var idf in (JArray)joA["x"]["r"])
                {
                    string unitidf = (string)idf;
                    relationTypef = unitidf != Bid ? relationTypef : relationTypef == "ordinary" ? "brother" : "multistatus";
                }
            //判定养父母
            if (joA["x"]["t"].HasValues)
                foreach (var idf in (JArray)joA["x"]["t"])
                {
                    string unitidf = (string)idf;
                    relationTypef = unitidf != Bid ? relationTypef : relationTypef == "ordinary" ? "parentBack" : "multistatus";
                }
            //判定义子女
            if (joA["x"]["y"].HasValues)
                foreach (var idf in (JArray)joA["x"]["y"])
                {
                    string unitidf = (string)idf;
                    relationTypef = unitidf != Bid ? relationTypef : relationTypef == "ordinary" ? "childrenBack" : "multistatus";
                }
            //判定义兄弟姐妹
            if (joA["x"]["u"].HasValues)
                foreach (var idf in (JArray)joA["x"]["u"])
                {
                    string unitidf = (string)idf;
                    relationTypef = unitidf != Bid ? relationTypef : relationTypef == "ordinary" ? "brotherBack" : "multistatus";
                }
            //判定夫妻
            if ((string)joA["x"]["i"] == Bid) relationTypef = relationTypef == "ordinary" ? "married" : "multistatus";
            //判定道侣
            if (joA["x"]["o"].HasValues)
                foreach (var idf in (JArray)joA["x"]["o"])
                {
                    string unitidf = (string)idf;
                    relationTypef = unitidf != Bid ? relationTypef : relationTypef == "ordinary" ? "lover" : "multistatus";
                }
            //判定师父 MasterT.ID
            if (joA["x"]["p"].HasValues)
                foreach (var idf in (JArray)joA["x"]["p"])
                {
                    string unitidf = (string)idf;
                    relationTypef = unitidf != Bid ? relationTypef : relationTypef == "ordinary" ? "master" : "multistatus";
                }
            //判定弟子
            if (joA["x"]["a"].HasValues)
                foreach (var idf in (JArray)joA["x"]["a"])
                {
                    string unitidf = (string)idf;
                    relationTypef = unitidf != Bid ? relationTypef : relationTypef == "ordinary" ? "student" : "multistatus";
                }
            // A's own id always gives "self", replacing any label found above.
            if ((string)joA["o"] == Bid) relationTypef = "self";
            return relationTypef;

        }

        /// <summary>
        /// 判定A相对于B是什么关系
        /// </summary>
        /// <param name="BinA">B相对于A的关系</param>
        /// <param name="AinB">A相对于B的关系</param>
        /// <returns></returns>
        public static string JudgeRelationshipAB(string BinA, string AinB)
        {
            // Combines the two one-way labels into a Chinese relationship label. & binds tighter
            // than |, so each "X & Y | Y & X" test is true when the pair matches in either order.
            // Both ordinary gives the ordinary label. The XOR test catches exactly one ordinary
            // side, and it runs before the multistatus test, so ("ordinary", "multistatus") is
            // reported as one-way. Any pair not listed falls to the last label, including ("self",
            // "self").
            if (BinA == null | AinB == null) return null;
            if (BinA == "ordinary" & AinB == "ordinary") return "普通关系";
            else if (BinA == "ordinary" ^ AinB == "ordinary") return "单向关系";
            else if (BinA == "multistatus" | AinB == "multistatus") return "多重关系";
            else if (BinA == "parent" & AinB == "children" | BinA == "children" & AinB == "parent") return "亲子关系";
            else if (BinA == "parent" & AinB == "childrenPrivate" | BinA == "childrenPrivate" & AinB == "parent") return "非婚亲子关系";
            else if (BinA == "brother" & AinB == "brother") return "兄弟姐妹关系";
            else if (BinA == "parentBack" & AinB == "childrenBack" | BinA == "childrenBack" & AinB == "parentBack") return "义理亲子关系";
            else if (BinA == "brotherBack" & AinB == "brotherBack") return "义兄弟姐妹关系";
            else if (BinA == "married" & AinB == "married") return "夫妻关系";
            else if (BinA == "lover" & AinB == "lover") return "道侣关系";
            else if (BinA == "master" & AinB == "student" | BinA == "student" & AinB == "master") return "师徒关系";
            else return "错乱关系";
        }

        //输入两个人的数据，得到关系
        public static string JudgeRelationshipAB(JObject joA, JObject joB)
        {
            // Both directions are computed so the pair can be checked for agreement. For example,
            // "parent" in A and "children" in B map to the parent-child label.
            string Aid = (string)joA["o"];
            string Bid = (string)joB["o"];
            string relationTypeBinA = RelationBinA(joA, Bid);
            string relationTypeAinB = RelationBinA(joB, Aid);
            return JudgeRelationshipAB(relationTypeBinA, relationTypeAinB);
        }

        /// <summary>
        /// Pool of characters that GenerateUUID draws from by index.
        /// </summary>
        private static string UUIDGenerateChars = "abcdefghijklmnopqrstuvvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
        // One generator for every call: ids made in the same millisecond still differ.
        private static readonly Random UUIDRandom = new Random();

        /// <summary>
        /// Builds an id of six characters, one per loop pass for i from 0 to 5. Each character is
        /// picked by UUIDRandom.Next with the pool's length as the upper bound, so every index in
        /// the pool can be chosen.
        /// </summary>
        public static string GenerateUUID()
        {
            string uuid = "";
            for (int i = 0; i <= 5; i++)
                uuid += UUIDGenerateChars[UUIDRandom.Next(UUIDGenerateChars.Length)];
            return uuid;
        }

        /// <summary>
        /// Removes Bid from the one slot on A that matches a RelationBinA label and reports whether
        /// anything changed. Only A's record is edited, so a mutual bond needs a second call on B
        /// with the mirrored label, e.g. "children" on one side and "parent" on the other. Labels
        /// with no case here, such as "ordinary", "multistatus" or "self", return false.
        /// </summary>
        public static bool ReleaseRelation(ref JObject joA, string Bid, string rela)
        {
            if (joA == null | string.IsNullOrEmpty(Bid)) return false;
            bool status = false;
            // Array cases copy their matches into a List before removing them, so every copy of
            // Bid is dropped and status becomes true if at least one was. Single-value slots are
            // reset to empty strings, the form AddRelationship later treats as free.
            switch (rela)
            {
                case "parent":
                    if ((string)joA["x"]["q"][0] == Bid)
                    {
                        joA["x"]["q"][0] = string.Empty;
                        status = true;
                    }
                    if ((string)joA["x"]["q"][1] == Bid)
                    {
                        joA["x"]["q"][1] = string.Empty;
                        status = true;
                    }
                    break;

                case "children":
                    if (joA["x"]["w"].HasValues)
                        (from i in (JArray)joA["x"]["w"] where (string)i == Bid select i).ToList().ForEach(i => { i.Remove(); status = true; });
                    break;

                case "childrenPrivate":
                    if (joA["x"]["e"].HasValues)
                        (from i in (JArray)joA["x"]["e"] where (string)i == Bid select i).ToList().ForEach(i => { i.Remove(); status = true; });
                    break;

                case "brother":
                    if (joA["x"]["r"].HasValues)
                        (from i in (JArray)joA["x"]["r"] where (string)i == Bid select i).ToList().ForEach(i => { i.Remove(); status = true; });
                    break;

                case "parentBack":
                    if (joA["x"]["t"].HasValues)
                        (from i in (JArray)joA["x"]["t"] where (string)i == Bid select i).ToList().ForEach(i => { i.Remove(); status = true; });
                    break;

                case "childrenBack":
                    if (joA["x"]["y"].HasValues)
                        (from i in (JArray)joA["x"]["y"] where (string)i == Bid select i).ToList().ForEach(i => { i.Remove(); status = true; });
                    break;

                case "brotherBack":
                    if (joA["x"]["u"].HasValues)
                        (from i in (JArray)joA["x"]["u"] where (string)i == Bid select i).ToList().ForEach(i => { i.Remove(); status = true; });
                    break;

                case "married":
                    if ((string)joA["x"]["i"] == Bid)
                    {
                        joA["x"]["i"] = string.Empty;
                        status = true;
                    }
                    break;

                case "lover":
                    if (joA["x"]["o"].HasValues)
                        (from i in (JArray)joA["x"]["o"] where (string)i == Bid select i).ToList().ForEach(i => { i.Remove(); status = true; });
                    break;

                case "master":
                    if (joA["x"]["p"].HasValues)
                        (from i in (JArray)joA["x"]["p"] where (string)i == Bid select i).ToList().ForEach(i => { i.Remove(); status = true; });
                    break;

                case "student":
                    if (joA["x"]["a"].HasValues)
                        (from i in (JArray)joA["x"]["a"] where (string)i == Bid select i).ToList().ForEach(i => { i.Remove(); status = true; });
                    break;
            }
            return status;
        }

        /// <summary>
        /// Clears A's intimacy toward B on A's side only. For the player, x.s is set to the double
        /// 0.0. For any other unit its x.d entry is removed, and nothing happens if there is none.
        /// </summary>
        public static void ReleaseIntim(ref JObject joA, string Bid, string PlayerID)
        {
            if (joA == null | string.IsNullOrEmpty(Bid) | string.IsNullOrEmpty(PlayerID)) return;
            if (Bid == PlayerID)
            {
                joA["x"]["s"] = new JValue(0d);
            }
            else if (joA["x"]["d"][Bid] != null)
            {
                joA["x"]["d"][Bid].Parent.Remove();
            }
        }

        /// <summary>
        /// Adds AddIn to the intimacy each unit holds toward the other, on both records. Toward the
        /// player the value is x.s, toward anyone else x.d[id], created when missing. For example,
        /// A.x.d[B] = 10 with AddIn = 5 becomes 15, and B's value toward A rises by 5 the same way.
        /// With the default AddIn of 0, missing entries are created at 0. Identical ids do nothing.
        /// </summary>
        public static void AddIntimAB(ref JObject joA, ref JObject joB, string PlayerID, decimal AddIn = 0)
        {
            if (joA == null | joB == null | string.IsNullOrEmpty(PlayerID)) return;
            string Aid = (string)joA["o"];
            string Bid = (string)joB["o"];
            if (Aid == Bid) return;
            if (Bid == PlayerID)
            {
                joA["x"]["s"] = (decimal)joA["x"]["s"] + AddIn;
            }
            else if (joA["x"]["d"][Bid] != null)
            {
                joA["x"]["d"][Bid] = (decimal)joA["x"]["d"][Bid] + AddIn;
            }
            else joA["x"]["d"][Bid] = AddIn;
            if (Aid == PlayerID)
            {
                joB["x"]["s"] = (decimal)joB["x"]["s"] + AddIn;
            }
            else if (joB["x"]["d"][Aid] != null)
            {
                joB["x"]["d"][Aid] = (decimal)joB["x"]["d"][Aid] + AddIn;
            }
            else joB["x"]["d"][Aid] = AddIn;
        }

        /// <summary>
        /// Creates the relationship named by a JudgeRelationshipAB label. A is the parent, adoptive
        /// parent or master side, and B the child or student side. Labels with no case here return
        /// false. status is true when either record changed.
        /// </summary>
        public static bool AddRelationship(ref JObject joA, ref JObject joB, string ship)
        {
            if (joA == null | joB == null | string.IsNullOrEmpty(ship)) return false;
            string Aid = (string)joA["o"];
            string Bid = (string)joB["o"];
            if (Aid == Bid) return false;
            bool status = false;
            switch (ship)
            {
                case "亲子关系":
                    // The order in which B's two parent slots are tried depends on A's q.r: when
                    // it is 2, slot 1 is tried before slot 0, otherwise slot 0 first. A slot
                    // counts as free only when it holds an empty string. If both are taken, status
                    // stays false and A's child list is not touched.
                    if ((int)joA["q"]["r"] == 2)
                    {
                        if ((string)joB["x"]["q"][1] == string.Empty)
                        {
                            joB["x"]["q"][1] = Aid;
                            status = true;
                        }
                        else if ((string)joB["x"]["q"][0] == string.Empty)
                        {
                            joB["x"]["q"][0] = Aid;
                            status = true;
                        }
                    }
                    else
                    {
                        if ((string)joB["x"]["q"][0] == string.Empty)
                        {
                            joB["x"]["q"][0] = Aid;
                            status = true;
                        }
                        else if ((string)joB["x"]["q"][1] == string.Empty)
                        {
                            joB["x"]["q"][1] = Aid;
                            status = true;
                        }
                    }
                    // & evaluates both sides, but adding B happens only when a parent slot was
                    // filled and B is not already in A's children.
                    if (status & joA["x"]["w"].Children().FirstOrDefault(i => (string)i == Bid) == null) ((JArray)joA["x"]["w"]).Add(Bid);
                    break;
                case "非婚亲子关系":
                    if ((int)joA["q"]["r"] == 2)
                    {
                        if ((string)joB["x"]["q"][1] == string.Empty)
                        {
                            joB["x"]["q"][1] = Aid;
                            status = true;
                        }
                        else if ((string)joB["x"]["q"][0] == string.Empty)
                        {
                            joB["x"]["q"][0] = Aid;
                            status = true;
                        }
                    }
                    else
                    {
                        if ((string)joB["x"]["q"][0] == string.Empty)
                        {
                            joB["x"]["q"][0] = Aid;
                            status = true;
                        }
                        else if ((string)joB["x"]["q"][1] == string.Empty)
                        {
                            joB["x"]["q"][1] = Aid;
                            status = true;
                        }
                    }
                    // For the out-of-wedlock case B is added to A.x.e without a presence check,
                    // unlike the other cases.
                    if (status) ((JArray)joA["x"]["e"]).Add(Bid);
                    break;
                case "兄弟姐妹关系":
                    // The mutual cases add each id to the other's array only when it is absent.
                    // Calling twice changes nothing and returns false the second time.
                    if (joB["x"]["r"].Children().FirstOrDefault(i => (string)i == Aid) == null)
                    {
                        ((JArray)joB["x"]["r"]).Add(Aid);
                        status = true;
                    }

                    if (joA["x"]["r"].Children().FirstOrDefault(i => (string)i == Bid) == null)
                    {
                        ((JArray)joA["x"]["r"]).Add(Bid);
                        status = true;
                    }
                    break;
                case "义理亲子关系":
                    if (joB["x"]["t"].Children().FirstOrDefault(i => (string)i == Aid) == null)
                    {
                        ((JArray)joB["x"]["t"]).Add(Aid);
                        status = true;
                    }
                    if (joA["x"]["y"].Children().FirstOrDefault(i => (string)i == Bid) == null)
                    {
                        ((JArray)joA["x"]["y"]).Add(Bid);
                        status = true;
                    }
                    break;
                case "义兄弟姐妹关系":
                    if (joB["x"]["u"].Children().FirstOrDefault(i => (string)i == Aid) == null)
                    {
                        ((JArray)joB["x"]["u"]).Add(Aid);
                        status = true;
                    }
                    if (joA["x"]["u"].Children().FirstOrDefault(i => (string)i == Bid) == null)
                    {
                        ((JArray)joA["x"]["u"]).Add(Bid);
                        status = true;
                    }
                    break;
                case "夫妻关系":
                    // Each side's spouse slot is set only when it holds an empty string. If one
                    // side is already married to someone else, only the other side is written.
                    if ((string)joB["x"]["i"] == string.Empty)
                    {
                        joB["x"]["i"] = Aid;
                        status = true;
                    }
                    if ((string)joA["x"]["i"] == string.Empty)
                    {
                        joA["x"]["i"] = Bid;
                        status = true;
                    }
                    break;
                case "道侣关系":
                    if (joB["x"]["o"].Children().FirstOrDefault(i => (string)i == Aid) == null)
                    {
                        ((JArray)joB["x"]["o"]).Add(Aid);
                        status = true;
                    }
                    if (joA["x"]["o"].Children().FirstOrDefault(i => (string)i == Bid) == null)
                    {
                        ((JArray)joA["x"]["o"]).Add(Bid);
                        status = true;
                    }
                    break;
                case "师徒关系":
                    // B gets A in its master list "p" and A gets B in its student list "a", the
                    // pair RelationBinA reports as "master" and "student".
                    if (joB["x"]["p"].Children().FirstOrDefault(i => (string)i == Aid) == null)
                    {
                        ((JArray)joB["x"]["p"]).Add(Aid);
                        status = true;
                    }
                    if (joA["x"]["a"].Children().FirstOrDefault(i => (string)i == Bid) == null)
                    {
                        ((JArray)joA["x"]["a"]).Add(Bid);
                        status = true;
                    }
                    break;

            }
            return status;
        }

        /// <summary>
        /// 新年来了旧年走了嘿
        /// </summary>
        /// <param name="tasks"></param>
        /// <param name="grade"></param>
        /// <returns></returns>
        public static JArray NewGradeTasks(JArray tasks, int grade)
        {
            // Rewrites task ids in place for a new grade and returns the same array. Ids from
            // 1111005 to 1111013 become 1111004 plus grade, so grade 3 turns any of them into
            // 1111007. A null array or a grade above 9 returns the input unchanged.
            if (tasks == null || grade > 9) return tasks;
            foreach (JObject item in tasks)
            {
                int TaskID = (int)item["q"];
                if (TaskID >= 1111005 & TaskID <= 1111013)
                    item["q"] = 1111004 + grade;
            }
            return tasks;
        }

        /// <summary>
        /// Maps a grade id to a tier from 1 to 10 by fixed ranges. For example, 13 falls in 12 to
        /// 18 and gives 4, and 44 gives 10. Anything outside 1 to 44, such as 0 or 45, gives 0.
        /// </summary>
        public static int UpGrade(int gradeid)
        {
            if (gradeid >= 1 & gradeid <= 3) return 1;
            else if (gradeid >= 4 & gradeid <= 8) return 2;
            else if (gradeid >= 9 & gradeid <= 11) return 3;
            else if (gradeid >= 12 & gradeid <= 18) return 4;
            else if (gradeid >= 19 & gradeid <= 21) return 5;
            else if (gradeid >= 22 & gradeid <= 26) return 6;
            else if (gradeid >= 27 & gradeid <= 29) return 7;
            else if (gradeid >= 30 & gradeid <= 35) return 8;
            else if (gradeid >= 36 & gradeid <= 38) return 9;
            else if (gradeid >= 39 & gradeid <= 44) return 10;
            else return 0;
        }

        /// <summary>
        /// Reads the grade id from q.d of a unit record. The cast throws if it is missing or not a
        /// number.
        /// </summary>
        public static int UpGrade(JObject joUnit)
        {
            return UpGrade((int)joUnit["q"]["d"]);
        }

        /// <summary>
        /// Hashes the running executable with MD5 and returns a single character. The file is
        /// opened read-only with FileShare.ReadWrite, so another handle on it does not block the
        /// read.
        /// </summary>
        internal static char Tamperproof()
        {
            string filepath = Application.ExecutablePath;
            FileStream fs = new FileStream(filepath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            MD5 mD5 = MD5.Create();
            byte[] hashedfile = mD5.ComputeHash(fs);
            // BitConverter.ToString writes the hash as uppercase hex pairs joined by dashes. The
            // first character is therefore the high hex digit of the first hash byte, '0' to '9'
            // or 'A' to 'F'.
            string strResult = BitConverter.ToString(hashedfile);
            return strResult[0];
        }

        /// <summary>
        /// Converts small elder ids in b.e to data ids in place. Each id below 10 becomes id times
        /// 10 plus 5082006, so 3 becomes 5082036. Returns false when "b" is missing or nothing was
        /// converted. The list copy lets Replace swap tokens while iterating.
        /// </summary>
        public static bool ElderDatatoPlayer(ref JObject joUnit)
        {
            if (joUnit["b"] == null) return false;
            bool status = false;
            ((JArray)joUnit["b"]["e"]).ToList().ForEach(
                elderid =>
                {
                    if ((int)elderid < 10)
                    {
                        int dataid = (int)elderid * 10 + 5082006;
                        elderid.Replace(new JValue(dataid));
                        status = true;
                    }
                });
            return status;
        }

        /// <summary>
        /// Inverse of ElderDatatoPlayer. Each id above 5082006 becomes (id minus 5082006) divided
        /// by 10 with integer division, so 5082036 returns to 3. Ids at or below 5082006 are left
        /// as they are.
        /// </summary>
        public static bool ElderDatatoNPC(ref JObject joUnit)
        {
            if (joUnit["b"] == null) return false;
            bool status = false;
            ((JArray)joUnit["b"]["e"]).ToList().ForEach(
                elderid =>
                {
                    if ((int)elderid > 5082006)
                    {
                        int dataid = ((int)elderid - 5082006) / 10;
                        elderid.Replace(new JValue(dataid));
                        status = true;
                    }
                });
            return status;
        }
    }
}

/*
 * Test support that builds an encrypted save folder from unit JSON and drives the real Form1 on
 * it. Save.Unit copies a template unit and sets its id, names, age, sex and grade. Save.Make
 * writes seven files with Program.Encrypt under encrypted names: DataUnit with P1 and the given
 * units, plus six fixed files. Read decrypts a file back, and Temp reads the plain JSON under the
 * folder's Temp directory. App shows the form, opens a save through button1, reads private fields
 * by reflection and fires control events; Modal dismisses any form a step opens. Test
 * parallelization is turned off because Modal closes every open form other than its own, which
 * would close windows belonging to other tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using guigubahuang_SaveEditor_Cryptography;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace guigubahuangArtifacts.Tests
{
    /// <summary>
    /// Builds save folders as Program.SaveCache lays them out, and reads their files back.
    /// </summary>
    static class Save
    {
        /// <summary>
        /// Keys are unquoted and strings single-quoted, which Json.NET's parser accepts. globalData
        /// holds JSON as a string inside the JSON.
        /// </summary>
        const string UnitJson = @"{o:'',e:1,t:10,y:20,u:'',i:10,
            q:{q:['',''],r:1,y:600,u:960,d:10,e:{m:1},t:1,qn:[{q:700001},{q:700002},{q:5}],qb:[{q:1701},{q:5}]},
            x:{q:['',''],w:[],e:[],r:[],t:[],y:[],u:[],i:'',o:[],p:[],a:[],s:0,d:{},f:{}},
            l:[{q:1111006},{q:42}],z:{allProps:[{w:[0,10001,5000]}]},
            b:{q:2,w:0,e:[3]},n:{q:1,y:2,u:3,w:2,i:1,o:3,e:3,p:2,a:1,r:150,t:150},
            c:{allGoalBackReceive:[1],allGoalBackSend:[1],objData:{allObject:{'':{globalData:'{""monthChat"":[1],""keep"":2}'}}}}}";

        public static JObject Unit(string id, string surname, string name, int age = 600, int sex = 1, int grade = 10)
        {
            // The template is parsed anew on each call, so every unit is a separate object that a
            // test can change freely.
            JObject unit = JObject.Parse(UnitJson);
            unit["o"] = id;
            unit["q"]["q"] = new JArray(surname, name);
            unit["q"]["y"] = age;
            unit["q"]["r"] = sex;
            unit["q"]["d"] = grade;
            return unit;
        }

        /// <summary>The player P1 and the given units, a dead unit D1, one sect with P1 in it and one town.</summary>
        public static string Make(params JObject[] units)
        {
            // Each call makes a new folder whose Guid name keeps tests apart.
            string dir = Path.Combine(Path.GetTempPath(), "save" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // P1 matches playerUnitID in DataWorld and the P1 entries in the map and sect files.
            JObject player = Unit("P1", "李", "逍遥", 600, 1, 31);
            var files = new Dictionary<string, JObject>
            {
                ["DataUnit"] = new JObject { ["curUnitIndexNum"] = 57, ["allUnit"] = new JObject(new[] { player }.Concat(units).Select(u => new JProperty((string)u["o"], u))) },
                ["DataWorld"] = JObject.Parse("{playerUnitID:'P1',marksUnitID:['D1'],playerLog:{upGrade:{'9':{}}}}"),
                ["DataUnitDie"] = JObject.Parse("{allUnitDie:{D1:{w:['周','死'],t:'DU',d:{q:['P1',''],w:[],e:[],r:['P1'],t:[],y:[],u:[],i:'',o:[],p:[],a:[],s:3,d:{},f:{}}}}}"),
                ["DataMap"] = JObject.Parse("{viewPoint:'',openGridPoints:{'5':''},allGridUnit:{'10,20':{P1:''}}}"),
                ["DataBuildSchool"] = JObject.Parse("{allBuild:{S0:{points:['1,2'],honorUnit:[],npcOut:[],npcIn:[],npcInherit:[],npcElders:[],npcBigElders:[],npcSchoolMain:'X',intimToUnit:{}},"
                    + "S1:{points:['3,4','5,6'],honorUnit:[],npcOut:[],npcIn:['P1'],npcInherit:[],npcElders:[],npcBigElders:[],npcSchoolMain:'',intimToUnit:{},apprenticeModel:{}}}}"),
                ["DataBuildTown"] = JObject.Parse("{allBuild:{T1:{points:['5,6','7,8']}}}"),
                ["CacheData"] = JObject.Parse("{name:'李逍遥',modelData:{},gradeID:31}"),
            };
            // Each file is its JSON text in UTF-8, passed through Program.Encrypt and written at
            // the path PathOf gives.
            foreach (var file in files)
                File.WriteAllBytes(PathOf(dir, file.Key), Program.Encrypt(Encoding.UTF8.GetBytes(file.Value.ToString())));
            return dir;
        }

        /// <summary>
        /// Names are encrypted with FilenameCrypto, and every file but CacheData also gets .cache.
        /// </summary>
        static string PathOf(string dir, string name) =>
            Path.Combine(dir, Cryptography.FilenameCrypto(name, true) + (name == "CacheData" ? "" : ".cache"));

        /// <summary>A file of the save as the game reads it: decrypted from the folder itself.</summary>
        public static JObject Read(string dir, string name) =>
            JObject.Parse(Encoding.UTF8.GetString(Program.Decrypt(File.ReadAllBytes(PathOf(dir, name)))));

        /// <summary>
        /// Opening a save is expected to leave a JSON copy of each file here, as SaveFolderTests
        /// checks.
        /// </summary>
        public static JObject Temp(string dir, string name) => JObject.Parse(File.ReadAllText(Path.Combine(dir, "Temp", name + ".json")));
    }

    /// <summary>
    /// The real Form1, shown, driven through its controls' events; a save is opened with 选择存档.
    /// </summary>
    sealed class App : IDisposable
    {
        public readonly Form1 Form = new Form1();

        public App(string save = null)
        {
            // Showing the form creates its controls' handles before any event is raised.
            Form.Show();
            if (save == null) return;
            // SelectedPath is preset, and button1 runs through Modal so that any form it opens is
            // dismissed.
            Get<FolderBrowserDialog>("folderBrowserDialog1").SelectedPath = save;
            Modal(() => Click("button1"));
        }

        /// <summary>
        /// Looks up private instance fields of Form1. An unknown name gives null here and a
        /// NullReferenceException in Get.
        /// </summary>
        static FieldInfo Field(string name) => typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        public T Get<T>(string name) => (T)Field(name).GetValue(Form);
        public string Status => Get<ToolStripStatusLabel>("toolStripStatusLabel1").Text;
        public void Type(string textBox, string text) => Get<TextBox>(textBox).Text = text;

        /// <summary>Raises a control's event as a user's action does, e.g. Raise("button13", "OnClick").</summary>
        public void Raise(string control, string onEvent)
        {
            Control c = Get<Control>(control);
            // Calls the control's protected OnX(EventArgs) method, which fires every handler
            // attached to that event.
            c.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(EventArgs) }, null).Invoke(c, new object[] { EventArgs.Empty });
        }

        public void Click(string button) => Raise(button, "OnClick");

        /// <summary>Runs a step that opens a modal window and presses its OK button, or closes it where it has none.</summary>
        public void Modal(Action step)
        {
            // A WinForms timer ticks on this thread and still fires while step is blocked inside a
            // modal window's message loop. Its 200 ms interval gives the window time to open.
            using (var timer = new Timer { Interval = 200 })
            {
                // The list is copied first because closing forms changes Application.OpenForms
                // while it is being walked.
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f != Form).ToList().ForEach(f =>
                {
                    if (f.AcceptButton != null) f.AcceptButton.PerformClick(); else f.Close();
                });
                timer.Start();
                // When step returns, the using block disposes the timer, so it cannot close
                // windows opened by later steps.
                step();
            }
        }

        public void Dispose() => Form.Dispose();
    }
}

/*
 * Checks that opening a save through App decrypts its files into Temp and loads the player and
 * units. It also checks that an incomplete folder is refused with no Temp folder made, and that
 * button14 writes edited unit data back into the encrypted DataUnit.
 */
using System.IO;
using Newtonsoft.Json.Linq;
using Xunit;

namespace guigubahuangArtifacts.Tests
{
    public class SaveFolderTests
    {
        [Fact]
        public void OpeningASaveDecryptsItsSevenFilesAndSetsThePlayer()
        {
            string save = Save.Make(Save.Unit("U1", "王", "大"));
            using (var app = new App(save))
            {
                // Each of the seven files, decrypted from the folder, must equal its Temp JSON
                // copy.
                foreach (string name in new[] { "DataUnit", "DataUnitDie", "DataWorld", "DataMap", "DataBuildSchool", "DataBuildTown", "CacheData" })
                    Assert.True(JToken.DeepEquals(Save.Read(save, name), Save.Temp(save, name)), name);
                // PlayerID comes from DataWorld's playerUnitID, which Make sets to P1.
                Assert.Equal("P1", app.Get<string>("PlayerID"));
                Assert.Equal(save, app.Get<string>("SavedataFolder"));
                Assert.Equal("王", (string)app.Get<JObject>("joDataUnit")["allUnit"]["U1"]["q"]["q"][0]);
            }
        }

        [Fact]
        public void AFolderWithFewerThanSevenCacheFilesIsRefused()
        {
            string save = Save.Make();
            File.Delete(Path.Combine(save, "CacheData"));
            using (var app = new App(save))
            {
                // A refused folder is not kept as SavedataFolder, and no Temp folder is made.
                Assert.Null(app.Get<string>("SavedataFolder"));
                Assert.Contains("不是存档", app.Status);
                Assert.False(Directory.Exists(Path.Combine(save, "Temp")));
            }
        }

        [Fact]
        public void SaveWritesTheEditedUnitsBackIntoTheCacheFile()
        {
            string save = Save.Make(Save.Unit("U1", "王", "大"));
            using (var app = new App(save))
            {
                // The change is made in memory, written to the file at pathDataUnit, and only then
                // saved with button14, which must carry it into the encrypted DataUnit.
                app.Get<JObject>("joDataUnit")["allUnit"]["U1"]["q"]["y"] = 777;
                Program.WritejotoJson(app.Get<string>("pathDataUnit"), app.Get<JObject>("joDataUnit"));
                app.Click("button14");
                Assert.Equal(777, (int)Save.Read(save, "DataUnit")["allUnit"]["U1"]["q"]["y"]);
            }
        }
    }
}

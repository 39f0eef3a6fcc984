/*
 * Runs the launcher's classes against served repository files and temporary folders. Settings and
 * ModProject are singletons, so each test resets what it relies on first. FreshSettings deletes
 * Settings.xml and the Scripts folder, and NewProject opens a new, empty project folder. Message
 * boxes that would block a call are answered ahead of time through Helpers.AnswerNextMessageBox.
 * Some tests move or create files shared with other tests and put them back or tolerate leftovers,
 * because the tests run one after another.
 */
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using TalviVo;
using Xunit;

namespace Tests
{
    /// <summary>The launcher's classes as the launcher window joins them, against the repository stand-in.</summary>
    public class LauncherTests
    {
        const string EditorVersion = "Giants Editor 9.0";

        /// <summary>A first start: no Settings.xml and no scripts beside the executable.</summary>
        static Settings FreshSettings()
        {
            // File.Delete does not throw when the file is absent. The recursive folder delete
            // removes the script cache and install records as well.
            File.Delete(Path.Combine(Helpers.BinDir, "Settings.xml"));
            if (Directory.Exists(Path.Combine(Helpers.BinDir, "Scripts")))
            {
                Directory.Delete(Path.Combine(Helpers.BinDir, "Scripts"), true);
            }
            // With no settings file, this read writes the template, which is why no cached or
            // installed scripts remain afterwards.
            Settings.Instance().ReadSettings();
            return Settings.Instance();
        }

        /// <summary>Opens a new project in an empty folder, answering Yes to the question to create it.</summary>
        static string NewProject()
        {
            var dir = Helpers.NewTempDir();
            // The answer must be queued before the call, because OpenModProject opens its question
            // as a modal box, and the timer ticks inside that box's loop.
            Helpers.AnswerNextMessageBox("Yes");
            Assert.Equal(0, ModProject.Instance().OpenModProject(dir));
            return dir;
        }

        static XmlDocument LoadXml(string file)
        {
            var doc = new XmlDocument();
            doc.Load(file);
            return doc;
        }

        [Fact]
        public void Settings_are_created_on_first_start_and_keep_saved_changes()
        {
            var settings = Settings.Instance();
            // A non-empty path is set first, so the later "" result shows the template replaced
            // the settings.
            Assert.True(settings.UpdateProjectDir("/mods/Old"));
            File.Delete(Path.Combine(Helpers.BinDir, "Settings.xml"));

            // Returns false when the file was missing and the template had to be written.
            Assert.False(settings.ReadSettings());
            Assert.True(File.Exists(Path.Combine(Helpers.BinDir, "Settings.xml")));
            // The written template is the settings now.
            Assert.Equal("", settings.GetProjectPath());

            // Toggling gives a value that differs from the template's, whatever that value is.
            settings.updateScripts = !settings.updateScripts;
            var changed = settings.updateScripts;
            settings.updateMusic = true;
            Assert.True(settings.SaveSettings());
            Assert.True(settings.UpdateProjectDir("/mods/MyMod"));
            // These in-memory changes are not saved, so the next read must bring back the saved
            // values.
            settings.updateScripts = !changed;
            settings.updateMusic = false;

            Assert.True(settings.ReadSettings());
            Assert.Equal(changed, settings.updateScripts);
            Assert.True(settings.updateMusic);
            Assert.Equal("/mods/MyMod", settings.GetProjectPath());
            var assets = LoadXml(Path.Combine(Helpers.BinDir, "Settings.xml")).SelectSingleNode("//Launcher/Assets");
            // The Assets element must carry exactly these two attributes, in this order.
            Assert.Equal(new[] { "cache", "autoUpdate" }, assets.Attributes.Cast<XmlAttribute>().Select(a => a.Name));
        }

        [Fact]
        public void Opening_an_empty_folder_creates_the_project()
        {
            var dir = NewProject();
            var name = Path.GetFileName(dir);

            var project = ModProject.Instance();
            Assert.Equal(name, project.GetProjectName());
            // A newly created project gets game version FS1, and its .rmpx is named after the
            // folder.
            Assert.Equal("FS1", project.GetFsVersion());
            var rmpx = LoadXml(Path.Combine(dir, name + ".rmpx"));
            Assert.Equal(dir, rmpx.SelectSingleNode("//R5ModProject/ProjectDir").InnerText);
        }

        [Fact]
        public void Opening_an_invalid_path_or_a_broken_project_fails_and_keeps_the_open_one()
        {
            var dir = NewProject();
            var project = ModProject.Instance();
            // Return codes: -1 for a path that does not exist, 2 for a project file that is
            // missing data, and 1 when the user declines creation.
            Assert.Equal(-1, project.OpenModProject(Path.Combine(Helpers.NewTempDir(), "missing")));

            var broken = Helpers.NewTempDir();
            File.WriteAllText(Path.Combine(broken, "broken.rmpx"), "<R5ModProject fs=\"FS2\"><R5Assets /></R5ModProject>");
            Assert.Equal(2, project.OpenModProject(broken));

            Helpers.AnswerNextMessageBox("No");
            Assert.Equal(1, project.OpenModProject(Helpers.NewTempDir()));

            // None of the failures replaced the open project.
            Assert.Equal(dir, project.GetProjectDirectory());
            Assert.Equal("FS1", project.GetFsVersion());
            // Writing an asset into the original project's .rmpx proves that project is still the
            // one in use.
            project.AddAssetToProject(new Asset("a0001", "WoodenFence", "", "", "1.0", "", false, false, false) { SelectedVersion = "1.0" });
            Assert.NotNull(LoadXml(Path.Combine(dir, Path.GetFileName(dir) + ".rmpx")).SelectSingleNode("//R5Assets/Asset[@uid='a0001']"));
        }

        [Fact]
        public void The_catalogue_lists_the_assets_of_the_project_game_version()
        {
            // The catalogue follows the open project's game version, which is FS1 for a new
            // project.
            NewProject();

            var assets = new AssetManager().GetAssetList();

            Assert.Equal(new[] { "WoodenFence", "HayBales", "RoadSigns" }, assets.Select(a => a.Name));
            var fence = assets[0];
            Assert.Equal("a0001", fence.UID);
            Assert.Equal(new[] { "1.0", "1.1" }, fence.Versions);
            Assert.Equal(new[] { "fence", "wood" }, fence.Tags);
            Assert.StartsWith("A wooden fence with posts", fence.Desc);
            // The image path is built from the served base, the game version and the asset name.
            Assert.Equal("http://localhost:8089/Assets/FS1/WoodenFence/img.jpg", fence.ImgPath);
            Assert.False(fence.IsInProject);
            Assert.True(assets[1].IsEmbedded);
            Assert.True(assets[2].HasDependencies);

            // A game version that the catalogue lacks gives no list.
            var dir = Helpers.NewTempDir();
            File.WriteAllText(Path.Combine(dir, "Old.rmpx"), "<R5ModProject fs=\"FS9\" name=\"Old\"><R5Assets /></R5ModProject>");
            // An unknown game version still opens the project; only the catalogue lookup returns
            // null.
            Assert.Equal(0, ModProject.Instance().OpenModProject(dir));
            Assert.Null(new AssetManager().GetAssetList());
        }

        [Fact]
        public async Task An_asset_is_added_and_removed_again()
        {
            var dir = NewProject();
            var manager = new AssetManager();
            var fence = manager.GetAssetList().First(a => a.Name == "WoodenFence");
            // A version that can't be fetched is not recorded.
            fence.SelectedVersion = "9.9";
            Assert.False(await manager.AddRemoveAsset(fence));
            Assert.False(manager.GetAssetList().First(a => a.Name == "WoodenFence").IsInProject);

            // A file that is there already is kept; the others are unpacked beside it.
            var notes = Path.Combine(dir, "maps/assets/Norleno/WoodenFence/textures/readme.txt");
            // Places a file in the target folder beforehand. After the add it must keep its text
            // while the asset's files are unpacked around it.
            Directory.CreateDirectory(Path.GetDirectoryName(notes));
            File.WriteAllText(notes, "own notes");
            fence.SelectedVersion = "1.1";
            Assert.True(await manager.AddRemoveAsset(fence));
            Assert.Equal("own notes", File.ReadAllText(notes));
            var file = Path.Combine(dir, "maps/assets/Norleno/WoodenFence/WoodenFence.xml");
            Assert.Contains("version=\"1.1\"", File.ReadAllText(file));
            var rmpxPath = Path.Combine(dir, Path.GetFileName(dir) + ".rmpx");
            // The .rmpx entry records the selected version.
            Assert.Equal("1.1", ((XmlElement)LoadXml(rmpxPath).SelectSingleNode("//R5Assets/Asset[@uid='a0001']")).GetAttribute("version"));
            // The list is read again to get the updated in-project flag.
            fence = manager.GetAssetList().First(a => a.Name == "WoodenFence");
            Assert.True(fence.IsInProject);

            // The same call on an asset already in the project removes it, deleting its folder and
            // its .rmpx entry.
            Assert.True(await manager.AddRemoveAsset(fence));
            Assert.False(Directory.Exists(Path.GetDirectoryName(file)));
            Assert.Null(LoadXml(rmpxPath).SelectSingleNode("//R5Assets/Asset"));
            Assert.False(manager.GetAssetList().First(a => a.Name == "WoodenFence").IsInProject);
        }

        [Fact]
        public async Task Embedded_assets_go_to_placeables_and_guarded_removals_keep_files()
        {
            var dir = NewProject();
            var manager = new AssetManager();
            var assets = manager.GetAssetList();
            var bales = assets.First(a => a.Name == "HayBales");
            bales.SelectedVersion = "1.0";
            Assert.True(await manager.AddRemoveAsset(bales));
            // An embedded asset goes under Placeables rather than directly under the asset folder.
            Assert.True(File.Exists(Path.Combine(dir, "maps/assets/Norleno/Placeables/HayBales/HayBales.xml")));
            bales = manager.GetAssetList().First(a => a.Name == "HayBales");
            Assert.True(await manager.AddRemoveAsset(bales));
            Assert.False(Directory.Exists(Path.Combine(dir, "maps/assets/Norleno/Placeables/HayBales")));
            Assert.False(manager.GetAssetList().First(a => a.Name == "HayBales").IsInProject);

            // A collection with dependencies is not removed; the user is warned.
            var signs = assets.First(a => a.Name == "RoadSigns");
            signs.SelectedVersion = "1.0";
            Assert.True(await manager.AddRemoveAsset(signs));
            signs = manager.GetAssetList().First(a => a.Name == "RoadSigns");
            // The warning box is answered OK; the call then returns false and the folder stays.
            Helpers.AnswerNextMessageBox("OK");
            Assert.False(await manager.AddRemoveAsset(signs));
            Assert.True(Directory.Exists(Path.Combine(dir, "maps/assets/Norleno/RoadSigns")));

            // A name that leaves the asset folder is refused before anything is deleted.
            var escape = new Asset("x", "..", "", "", "1.0", "", true, false, false);
            Assert.False(await manager.AddRemoveAsset(escape));
            Assert.True(Directory.Exists(Path.Combine(dir, "maps/assets/Norleno")));
        }

        [Fact]
        public void The_script_list_merges_the_online_list_the_cache_and_the_install_record()
        {
            var settings = FreshSettings();

            var scripts = new ScriptInstaller().GetScriptList(EditorVersion);
            Assert.Equal(new[] { "AlignObjects", "PaintTerrain" }, scripts.Select(s => s.GetName()));
            // After FreshSettings there is no cache or install record, so every flag is false and
            // the current version reads "none".
            Assert.All(scripts, s => Assert.False(s.IsCached() || s.IsInstalled() || s.IsUpdateAvailable()));
            Assert.Equal("none", scripts[0].GetCurrentVersion());
            Assert.Equal("1.2", scripts[0].GetLatestVersion());
            // Listing scripts writes an install record for the editor, carrying the version taken
            // from the string.
            var record = LoadXml(Path.Combine(Helpers.BinDir, "Scripts/GEinstall/Giants_Editor_9.0.xml"));
            Assert.Equal("9.0", ((XmlElement)record.DocumentElement).GetAttribute("version"));

            // An older cached version offers the update.
            settings.UpdateScripts("s0001", "1.0", "AlignObjects");
            var align = new ScriptInstaller().GetScriptList(EditorVersion)[0];
            Assert.True(align.IsCached());
            Assert.Equal("1.0", align.GetCurrentVersion());
            Assert.True(align.IsUpdateAvailable());
        }

        [Fact]
        public void Offline_the_cached_scripts_are_listed_without_updates()
        {
            var settings = FreshSettings();
            settings.UpdateScripts("s0001", "1.0", "AlignObjects");
            var list = Path.Combine(Helpers.RepoDir, "Versions_Scripts.xml");
            // Moving the version list away makes the online list unavailable. The finally block
            // moves it back even if an assertion fails, because later tests need it.
            File.Move(list, list + ".off");
            try
            {
                var scripts = new ScriptInstaller().GetScriptList(EditorVersion);

                // Offline, only the cached script is listed; its latest version reads "N/A" and no
                // update is offered.
                var align = Assert.Single(scripts);
                Assert.Equal("AlignObjects", align.GetName());
                Assert.Equal("N/A", align.GetLatestVersion());
                Assert.True(align.IsCached());
                Assert.False(align.IsUpdateAvailable());
            }
            finally
            {
                File.Move(list + ".off", list);
            }
        }

        [Fact]
        public void Installing_an_uncached_script_downloads_records_and_copies_it()
        {
            FreshSettings();
            var editorScripts = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), EditorVersion, "scripts");
            // The editor stand-in: an installed editor has a scripts folder.
            Directory.CreateDirectory(editorScripts);
            File.Delete(Path.Combine(editorScripts, "AlignObjects.lua"));
            var installer = new ScriptInstaller();
            var align = installer.GetScriptList(EditorVersion).Where(s => s.GetName() == "AlignObjects").ToList();

            // Installing downloads the script into Scripts/Cache/<name>, records it in
            // Settings.xml and copies its .lua file into the editor's scripts folder.
            installer.InstallScripts(align);

            Assert.True(File.Exists(Path.Combine(Helpers.BinDir, "Scripts/Cache/AlignObjects/AlignObjects.lua")));
            var cached = (XmlElement)LoadXml(Path.Combine(Helpers.BinDir, "Settings.xml")).SelectSingleNode("//Launcher/Scripts/Script");
            Assert.Equal(new[] { "s0001", "1.2", "AlignObjects" }, new[] { cached.GetAttribute("id"), cached.GetAttribute("version"), cached.GetAttribute("name") });
            Assert.True(File.Exists(Path.Combine(editorScripts, "AlignObjects.lua")));
            var listed = new ScriptInstaller().GetScriptList(EditorVersion)[0];
            Assert.True(listed.IsCached() && listed.IsInstalled());

            // An editor version that is not installed has no scripts folder: the failed copy is
            // logged and not recorded.
            installer = new ScriptInstaller();
            // No scripts folder exists for this version, so the copy fails. The failure must be
            // the last line of the log, and the script must not be marked installed.
            installer.InstallScripts(installer.GetScriptList("Giants Editor 0.1").Take(1).ToList());
            Assert.Contains("[ERROR] Failed installing script AlignObjects", File.ReadAllLines(Path.Combine(Helpers.BinDir, "TalviVo.log")).Last());
            Assert.False(new ScriptInstaller().GetScriptList("Giants Editor 0.1")[0].IsInstalled());
        }

        [Fact]
        public void A_signed_file_verifies_and_a_tampered_or_unsigned_one_does_not()
        {
            var dir = Helpers.NewTempDir();
            var file = Path.Combine(dir, "asset.zip");
            File.WriteAllBytes(file, new byte[] { 1, 2, 3, 4, 5 });
            using (var rsa = new RSACryptoServiceProvider())
            {
                // Signs the bytes with the key read from the data folder, using SHA1, and writes
                // the signature beside the file.
                rsa.FromXmlString(File.ReadAllText(Path.Combine(Helpers.BinDir, "data/placeholder_key.xml")));
                File.WriteAllBytes(file + ".sig", rsa.SignData(File.ReadAllBytes(file), "SHA1"));
            }

            Assert.True(CryptRSA.Verify(file, file + ".sig"));
            // Changing one byte must break verification, and a missing signature file must give
            // false rather than throw.
            File.WriteAllBytes(file, new byte[] { 1, 2, 3, 4, 6 });
            Assert.False(CryptRSA.Verify(file, file + ".sig"));
            Assert.False(CryptRSA.Verify(file, file + ".missing"));
        }

        [Fact]
        public void The_launcher_opens_the_saved_project_with_its_assets_and_lists_scripts()
        {
            var settings = FreshSettings();
            var dir = NewProject();
            // Saving the new project as the project directory makes the launcher open it.
            settings.UpdateProjectDir(dir);

            using (var launcher = new Launcher())
            {
                // Showing the launcher fills the asset list from the open project's catalogue.
                launcher.Show();
                var assets = (ListBox)launcher.Controls.Find("lstBx_Assets", true)[0];
                Assert.Equal(new[] { "WoodenFence", "HayBales", "RoadSigns" }, assets.Items.Cast<Asset>().Select(a => a.Name));
                Assert.Equal(Path.GetFileName(dir), launcher.Controls.Find("lbl_ProjectName", true)[0].Text);

                ((TabControl)launcher.Controls.Find("tabControl", true)[0]).SelectedIndex = 1;
                launcher.Controls.Find("cmbBx_GEVersion", true)[0].Text = EditorVersion;
                ((Button)launcher.Controls.Find("btn_ShowScripts", true)[0]).PerformClick();

                // The launcher adds one ScriptInfoPanel per listed script, in list order.
                var panels = launcher.Controls.Find("flp_Scripts", true)[0].Controls.Cast<ScriptInfoPanel>();
                Assert.Equal(new[] { "AlignObjects", "PaintTerrain" }, panels.Select(p => p.GetScriptRef().GetName()));
            }
        }
    }
}

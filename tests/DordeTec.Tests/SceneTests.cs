using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AirControls;
using Sanford.Multimedia.Midi;
using Xunit;

namespace DordeTec.Tests
{
    /// <summary>
    /// The scene jobs as a user starts them on the surface, with the stand-in console connected:
    /// recall from the scene window and next/previous, save, rename. Each is followed to the model,
    /// the console and the screen.
    /// </summary>
    [Collection("MixEngine")]
    public class SceneTests : ConnectedSurface
    {
        const string recall = "12004C696252636C5F5F5343454E455F5F5F", store = "12004C69625374725F5F5343454E455F5F5F";

        T find<T>(Control owner, string name) where T : Control { return (T)owner.Controls.Find(name, true)[0]; }

        static AirButton button(Form form, string text) { return form.Controls.OfType<AirButton>().First(b => b.Text == text); }

        static int held(string address)
        {
            int value;
            lock (StandInConsole.Values) return StandInConsole.Values.TryGetValue(address, out value) ? value : -1;
        }

        // The scene window as the UDF key opens it, on the current scene; Down clicked `down` times, then Load/Save.
        frmScene pick(string udf, int down)
        {
            press(udf);
            frmScene scenes = Application.OpenForms.OfType<frmScene>().Single();
            for (int i = 0; i < down; i++) button(scenes, "Down").PerformClick();
            button(scenes, udf == "loadscene" ? "Load" : "Save").PerformClick();
            return scenes;
        }

        static void type(string text)
        {
            frmKeyboard keyboard = Application.OpenForms.OfType<frmKeyboard>().Single();
            keyboard.Controls.OfType<TextBox>().Single().Text = text;
            button(keyboard, "Save").PerformClick();
        }

        [Fact]
        public void RecallFromTheListThenNextAndPrevious()
        {
            // The model's current scene moves when the console reports its recall (its scene dump follows).
            DordeTec.Console.sceneNum = 1;
            for (int n = 0; n < 8; n++) MixEngine.sceneData[n].isValid = n == 0 || n == 3 || n == 6;
            Assert.True(pick("loadscene", 5).IsDisposed);
            Assert.True(waitFor(() => held(recall) == 6));
            Assert.True(surface.Visible);

            press("tools");
            press("nextscene");
            Assert.True(waitFor(() => held(recall) == 3));
            press("prevscene");
            Assert.True(waitFor(() => held(recall) == 0));
            Assert.Equal(new[] { "Confirm Scene", "Confirm Scene" }, said);
        }

        [Fact]
        public void SaveThenRenameTheCurrentScene()
        {
            press("tools");
            foreach (Scene scene in MixEngine.sceneData) scene.isValid = false;
            DordeTec.Console.sceneNum = 2;
            pick("savescene", 2);
            type("Chorus");
            Assert.Equal("Chorus", MixEngine.sceneData[4].sceneName);
            Assert.True(MixEngine.sceneData[4].isValid);
            Assert.Equal(4, DordeTec.Console.sceneNum);
            Assert.True(waitFor(() => held(store) == 4));
            // The title's first four characters, at the scene's library address.
            Assert.True(waitFor(() => held("12004C696241747262745343454E455F5F5F0004024B00000000") == 0x43686F72));

            // A click on the LCD's scene name.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(find<Label>(surface, "lblSceneName"), new object[] { EventArgs.Empty });
            type("Bridge");
            Assert.Equal("Bridge", MixEngine.sceneData[4].sceneName);
            Assert.True(waitFor(() => held("12004C696241747262745343454E455F5F5F0004024B00000000") == 0x42726964));
            Assert.True(waitFor(() => find<Label>(surface, "lblSceneName").Text == "004 - Bridge"));
            // Asked again, as the sync after the next connect does, the console answers with the new title.
            MixEngine.sceneData[4].sceneName = "";
            MixEngine.reqParam("SceneName", 4);
            Assert.True(waitFor(() => MixEngine.sceneData[4].sceneName == "Bridge"));

            // Next Scene from scene 1 passes the empty scenes and reaches the saved one.
            lock (StandInConsole.Values) StandInConsole.Values.Remove(recall);
            DordeTec.Console.sceneNum = 1;
            press("nextscene");
            Assert.True(waitFor(() => held(recall) == 4));
        }

        [Fact]
        public void TheSyncFillsTheSceneListFromTheConsole()
        {
            // Each of the scenes before it is asked and answered (no name) first, with the surface open.
            // "Act Two" comes in two parts, "Act " and "Two".
            StandInConsole.SceneNames[5] = "Act Two";
            // Inputs patched one to one in the dumped scene, as the model starts for the other tests
            for (int ch = 0; ch < 72; ch++) StandInConsole.SceneImage[0x3ee9 + ch] = (byte)(ch + 1);
            MixEngine.connPhase = ConnectionPhase.PreSync;
            Assert.True(waitFor(() => MixEngine.connPhase == ConnectionPhase.PostSync) && waitFor(() => MixEngine.sceneData[5].sceneName == "Act Two"));
            press("loadscene");
            DataGridViewRow row = find<DataGridView>(Application.OpenForms.OfType<frmScene>().Single(), "gridScene").Rows[5];
            Assert.Equal(new object[] { "Act Two", "Y" }, new[] { row.Cells["colSceneName"].Value, row.Cells["sceneActive"].Value });
        }
    }
}

/*
 * Drives the ReportGenerator window through its private controls and handlers to check the report
 * list, the French menu and its saved Lang setting, picture drop and house browsing, and the About
 * box. WithWindow shows the window on an STA thread and then runs the test body. Meanwhile a 200
 * ms timer passes any other visible form made on that thread to an answer callback, and that
 * callback has to close it. A modal dialog opened by the body blocks the body until the callback
 * answers it.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ReportGeneratorWinApp;
using Xunit;
using static ERS.Tests.TestHouse;

namespace ERS.Tests
{
    // The window's Lang setting and the open forms belong to the whole process: these run alone, after the parallel tests.
    [CollectionDefinition("Report generator window", DisableParallelization = true)]
    public class ReportGeneratorWindow { }

    // The report generator window run under Xvfb through its own controls and handlers.
    [Collection("Report generator window")]
    public class ReportGeneratorTests
    {
        /// <summary>
        /// The tests reach controls and handlers that the window keeps private.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Init runs once, before the first test of this class touches the window.
        /// </summary>
        static ReportGeneratorTests() => Init();

        // Shows a new window on its own STA thread and runs body there; each dialog that body opens
        // (a shown form whose window this thread made) is handed to answer, which must close it.
        static void WithWindow(Action<ReportGenerator> body, Action<Form> answer = null)
        {
            OnSta(() =>
            {
                using (var form = new ReportGenerator())
                using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    form.Show();
                    // The timer keeps ticking inside a modal dialog's own message loop on this
                    // thread, so the dialog gets answered even while body waits for it to close.
                    timer.Tick += (s, e) =>
                    {
                        Form dialog = null;
                        // A false InvokeRequired means this thread made the form, which keeps
                        // forms of tests on other threads out.
                        try { dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != form && f.IsHandleCreated && !f.InvokeRequired && f.Visible); }
                        catch (InvalidOperationException) { }   // a form of another test's thread opened or closed meanwhile
                        // If a test gives no answer, dialogs are left alone, and a body that opens
                        // a modal dialog would never return.
                        if (dialog != null && answer != null) answer(dialog);
                    };
                    timer.Start();
                    // Show and Start come first, so the timer is live when a click opens a dialog.
                    // When body returns, the usings dispose the timer and the window.
                    body(form);
                }
            });
        }

        [Fact]
        public void WindowListsTheSixReportsOfThePlugin()
        {
            WithWindow(form =>
            {
                var list = Field<ListBox>(form, "RptList");
                var plugin = new ERSReport.PDFCreation().Main();
                // Item i of the list matches entry i + 1 of Main's result, at index 3, so entry 0
                // is skipped.
                Assert.Equal(6, list.Items.Count);
                for (int i = 0; i < 6; i++)
                    Assert.Equal(plugin[i + 1][3], list.GetItemText(list.Items[i]));
            });
        }

        [Fact]
        public void FrenchMenuSetsTheCultureAndIsReadAtTheNextStart()
        {
            var settings = (ApplicationSettingsBase)typeof(ReportGenerator).Assembly
                .GetType("ReportGeneratorWinApp.Properties.Settings").GetProperty("Default").GetValue(null);
            // The French click saves Lang, so the old value is kept here and written back in
            // finally for later runs.
            object saved = settings["Lang"];
            try
            {
                WithWindow(form =>
                {
                    var label = Field<Label>(form, "lblHouseFile");
                    Assert.Equal("House Text File", label.Text);
                    // The click has to switch the UI culture and relabel the open window at once,
                    // without a restart.
                    Field<ToolStripMenuItem>(form, "frenchToolStripMenuItem").PerformClick();
                    Assert.Equal("fr-CA", Thread.CurrentThread.CurrentUICulture.Name);
                    Assert.Equal("Fichier de la maison", label.Text);
                    Assert.False(Field<ToolStripMenuItem>(form, "englishToolStripMenuItem").Checked);
                });
                // Reload rereads the saved settings, which proves the click saved Lang and did not
                // only set it in memory.
                settings.Reload();
                Assert.Equal("fr-CA", settings["Lang"]);
                // A new window has to start in French from the saved setting, with the French item
                // checked.
                WithWindow(form =>
                {
                    Assert.Equal("fr-CA", Thread.CurrentThread.CurrentUICulture.Name);
                    Assert.True(Field<ToolStripMenuItem>(form, "frenchToolStripMenuItem").Checked);
                });
            }
            finally
            {
                settings["Lang"] = saved;
                settings.Save();
            }
        }

        [Fact]
        public void DroppedPictureIsScaledAndHouseJpgBesideTheChosenHouseIsPickedUp()
        {
            // Each run gets its own temporary folder, so runs cannot collide; finally deletes it.
            string dir = Path.Combine(Path.GetTempPath(), "ers-house-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string house = Path.Combine(dir, "house.h2k"), picture = Path.Combine(dir, "house.jpg"), photo = Path.Combine(dir, "photo.jpg");
            File.WriteAllText(house, "");
            // house.jpg (200×150) sits beside house.h2k and should be picked up on browse.
            // photo.jpg (100×100) is the picture dropped first.
            using (var image = new Bitmap(200, 150)) image.Save(picture, ImageFormat.Jpeg);
            using (var image = new Bitmap(100, 100)) image.Save(photo, ImageFormat.Jpeg);
            ComboBox name = null;
            int typed = 0;
            try
            {
                WithWindow(form =>
                {
                    var path = Field<TextBox>(form, "txtPicturePath");
                    var preview = Field<PictureBox>(form, "pctBox");
                    var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { photo }), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move);
                    // The drop handler is called directly with a file drop that carries only
                    // photo.jpg, since the test makes no real drag.
                    form.GetType().GetMethod("txtPicturePath_DragDrop", Private).Invoke(form, new object[] { path, drop });
                    Assert.Equal(photo, path.Text);
                    // A square picture is scaled to the preview's height on both sides, so 100×100
                    // is shown as height × height.
                    Assert.Equal(new Size(preview.Height, preview.Height), preview.Image.Size);

                    // Browse opens a modal file dialog, which the answer callback fills in. When
                    // it returns, house.jpg beside the chosen file has replaced the dropped
                    // picture.
                    Field<Button>(form, "btnBrowseH2k").PerformClick();
                    Assert.Equal(house, Field<TextBox>(form, "txtHousePath").Text);
                    Assert.Equal(picture, path.Text);
                    // The width keeps the 4:3 shape. For a preview 150 high, 200 × 150 / 150 =
                    // 200; for one 100 high, round(200 × 100 / 150) = 133.
                    Assert.Equal(new Size((int)Math.Round(200.0 * preview.Height / 150), preview.Height), preview.Image.Size);
                }, dialog =>
                {
                    // In the open dialog's file name box, types the folder and presses Open, then the file's name
                    // (a whole path in one go loops on a notice when the folder Mono's dialog last showed is gone).
                    name = name ?? (ComboBox)dialog.ActiveControl;
                    // The first answered tick types the folder and the next one types the file
                    // name. The box found on the first tick is kept and reused.
                    name.Text = typed++ == 0 ? dir : "house.h2k";
                    ((Button)dialog.AcceptButton).PerformClick();
                });
            }
            finally
            {
                // The recursive delete removes the house file and both pictures along with the
                // folder.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void AboutBoxShowsTheProductAndCloses()
        {
            string title = null;
            string[] texts = null;
            WithWindow(form =>
            {
                // The title is read before About opens, so it can be looked for among the texts
                // the box shows.
                title = form.Text;
                Field<ToolStripMenuItem>(form, "aboutToolStripMenuItem").PerformClick();
                // PerformClick returns only after the answer has closed the modal About box, so no
                // About box should still be visible here.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is AboutBox && f.Visible);
            }, about =>
            {
                // Only a modal AboutBox's texts are kept. Any other dialog leaves texts null,
                // which makes the checks below fail.
                texts = about.Modal && about is AboutBox ? about.Controls.Cast<Control>().Select(c => c.Text).ToArray() : null;
                ((Button)about.CancelButton).PerformClick();
            });
            // The box has to show the window's title among its controls' texts, together with a
            // line that starts with "Version ".
            Assert.Contains(title, texts);
            Assert.Contains(texts, t => t.StartsWith("Version "));
        }
    }
}

/*
 * Drives the clip details form against a fresh catalogue seeded with one clip, one place, one
 * person and one tag. The form is reached either by double-clicking the main window's row or by
 * opening it directly for ID 1. The tests cover saving edits and reading them back, reloading
 * another clip into the same form, adding entries through frmAdd, the two locks with a changed
 * date and length, and the prompt on cancel. Each test ends by checking which message boxes
 * appeared.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static hvdb.Tests.Harness;

namespace hvdb.Tests
{
    public class DetailsTests
    {
        /// <summary>A stored clip, selected in the main window, with one place, person and tag to choose.</summary>
        static frmMain MainWithClip()
        {
            NewCatalogue();
            // The length of 65 seconds shows as 1:05. The changeDate is the time the date dialog
            // later offers as modified.
            Query("INSERT INTO movies (filebase, filename, capDate, changeDate, addDate, length) VALUES ('/clips', 'a.avi', '2024-05-01 10:20:30', '2024-05-02 08:00:00', '2024-06-02 08:00:00', 65)");
            Query("INSERT INTO places (place) VALUES ('Home')");
            Query("INSERT INTO people (person) VALUES ('Anna')");
            Query("INSERT INTO tags (tag) VALUES ('Summer')");
            frmMain main = new frmMain();
            main.Show();
            // Selecting the row gives the double-click handler a clip to act on.
            main.lvwMovies.Items[0].Selected = true;
            return main;
        }

        static frmMovieDetails Open(frmMain main)
        {
            // The form is opened for ID 1 directly, without the main window's double-click.
            frmMovieDetails details = new frmMovieDetails(main, 1);
            details.Show();
            return details;
        }

        static T C<T>(frmMovieDetails details, string name) where T : Control
        {
            return Get<T>(details, name);
        }

        static string[] Names(frmMovieDetails details, string list)
        {
            return C<ListView>(details, list).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void Saved_edits_come_back_on_reopening_and_update_the_main_row()
        {
            Run(() =>
            {
                frmMain main = MainWithClip();
                // This starts true, so the later assertion proves the button was disabled before
                // any edit.
                bool saveOffered = true;
                When<frmMovieDetails>(details =>
                {
                    saveOffered = C<Button>(details, "btnSaveClose").Enabled;
                    C<TextBox>(details, "txtTitle").Text = "Anna's beach";
                    // Index 0 is the "<Ej valt>" placeholder, so index 1 picks the only stored
                    // entry.
                    C<ComboBox>(details, "cboPlace").SelectedIndex = 1;
                    C<ComboBox>(details, "cboShooter").SelectedIndex = 1;
                    C<CheckBox>(details, "chkKeeper").Checked = true;
                    // Double-clicking a selected person or tag moves it to the used list, which
                    // the reopened form shows.
                    C<ListView>(details, "lvwPersons").Items[0].Selected = true;
                    Handle(details, "lvwPersons_DoubleClick");
                    C<ListView>(details, "lvwKeywords").Items[0].Selected = true;
                    Handle(details, "lvwKeywords_DoubleClick");
                    C<Button>(details, "btnSaveClose").PerformClick();
                });
                Handle(main, "lvwMovies_DoubleClick");
                Assert.False(saveOffered);
                // The main window is enabled again once the details form closes.
                Assert.True(main.Enabled);
                // The title column of the main row follows the saved title.
                Assert.Equal("Anna's beach", main.lvwMovies.Items[0].SubItems[3].Text);

                frmMovieDetails again = Open(main);
                Assert.Equal("Anna's beach", C<TextBox>(again, "txtTitle").Text);
                Assert.Equal("Home", C<ComboBox>(again, "cboPlace").Text);
                Assert.Equal("Anna", C<ComboBox>(again, "cboShooter").Text);
                Assert.True(C<CheckBox>(again, "chkKeeper").Checked);
                Assert.Equal(new[] { "Anna" }, Names(again, "lvwPersonsUsed"));
                Assert.Equal(new[] { "Summer" }, Names(again, "lvwKeywordsUsed"));
                // 65 seconds is 1 minute and 5 seconds, shown as 1:05.
                Assert.Equal("1:05", C<TextBox>(again, "txtLength").Text);
            });
            Assert.Empty(Messages);
        }

        [Fact]
        public void Loading_another_clip_lists_each_place_and_person_once_and_selects_its_own()
        {
            Run(() =>
            {
                frmMovieDetails details = Open(MainWithClip());
                // Clip 2 points at place ID 1 and at people ID 1 as its shooter.
                Query("INSERT INTO movies (filebase, filename, capDate, addDate, place, shooter) VALUES ('/clips', 'b.avi', '2024-05-02 10:20:30', '2024-06-02 08:00:00', 1, 1)");
                // Reloading the same form must not add the place and person to the combo boxes a
                // second time.
                details.set_ID(2);
                Assert.Equal(new[] { "<Ej valt>", "Home" }, C<ComboBox>(details, "cboPlace").Items.Cast<AddValue>().Select(v => v.Display));
                Assert.Equal(new[] { "<Ej valt>", "Anna" }, C<ComboBox>(details, "cboShooter").Items.Cast<AddValue>().Select(v => v.Display));
                Assert.Equal("Home", C<ComboBox>(details, "cboPlace").Text);
                Assert.Equal("Anna", C<ComboBox>(details, "cboShooter").Text);
            });
            Assert.Empty(Messages);
        }

        [Fact]
        public void New_people_tags_places_and_shooters_are_stored_and_chosen()
        {
            Run(() =>
            {
                frmMovieDetails details = Open(MainWithClip());
                // Each type string sends the text to the matching add method on the details form.
                foreach (string[] entry in new[] { new[] { "people", "Bo" }, new[] { "keyword", "Snow" }, new[] { "location", "Cabin" }, new[] { "shooter", "Cleo" } })
                {
                    frmAdd add = new frmAdd(entry[0], details);
                    Get<TextBox>(add, "txtValue").Text = entry[1];
                    Handle(add, "btnAdd_Click");
                }
                Assert.Equal(new[] { "Bo" }, Names(details, "lvwPersonsUsed"));
                Assert.Equal(new[] { "Snow" }, Names(details, "lvwKeywordsUsed"));
                Assert.Equal("Cabin", C<ComboBox>(details, "cboPlace").Text);
                Assert.Equal("Cleo", C<ComboBox>(details, "cboShooter").Text);
                // The new shooter is also added as a person, while the new person went straight to
                // the used list.
                Assert.Equal(new[] { "Anna", "Cleo" }, Names(details, "lvwPersons"));
                // Cabin takes ID 2 after the one seeded place.
                Assert.Equal(new[] { new[] { "2", "Cabin" } }, Query("SELECT ID, place FROM places WHERE place = 'Cabin'"));
                // One seeded person, one added person and the added shooter make 3.
                Assert.Equal(3, Query("SELECT ID FROM people").Count);
                Assert.True(C<Button>(details, "btnSave").Enabled);
            });
            Assert.Empty(Messages);
        }

        [Fact]
        public void Locks_and_a_date_and_length_changed_under_lock_A_are_saved()
        {
            Run(() =>
            {
                frmMain main = MainWithClip();
                frmMovieDetails details = Open(main);
                Assert.True(C<TextBox>(details, "txtTitle").Enabled);
                // Lock B disables the title box.
                Handle(details, "btnLockB_Click");
                Assert.False(C<TextBox>(details, "txtTitle").Enabled);
                // Lock A enables the length box.
                Handle(details, "btnLockA_Click");
                Assert.True(C<TextBox>(details, "txtLength").Enabled);
                // Read as minutes and seconds, 12:34 gives 12 × 60 + 34 = 754 seconds.
                C<TextBox>(details, "txtLength").Text = "12:34";
                When<frmChooseDate>(f =>
                {
                    Get<RadioButton>(f, "rdoModified").Checked = true;
                    f.AcceptButton.PerformClick();
                });
                Handle(details, "btnChange_Click");
                // The modified choice carries the clip's changeDate, shown month first.
                Assert.Equal("05/02/2024 08:00:00", C<TextBox>(details, "txtDate").Text);
                Handle(details, "btnSave_Click");

                // Length, lock state and the new date are all stored by one save.
                Assert.Equal(new[] { new[] { "754", "True", "05/02/2024 08:00:00" } }, Query("SELECT length, locked, capDate FROM movies"));
                frmMovieDetails again = Open(main);
                // The locks come back on reopening, with the title box and people list disabled.
                Assert.False(C<TextBox>(again, "txtTitle").Enabled);
                Assert.False(C<ListView>(again, "lvwPersons").Enabled);
                Assert.Equal("12:34", C<TextBox>(again, "txtLength").Text);
                // The main row's locked column follows the save.
                Assert.Equal("True", main.lvwMovies.Items[0].SubItems[6].Text);
            });
            Assert.Empty(Messages);
        }

        [Fact]
        public void Cancel_with_changes_goes_back_or_saves_on_yes_and_updates_the_main_row()
        {
            Run(() =>
            {
                frmMain main = MainWithClip();
                string titleAfterCancel = null;
                bool wentBack = false;
                When<frmMovieDetails>(details =>
                {
                    C<TextBox>(details, "txtTitle").Text = "Kept";
                    // Answering Cancel to the save prompt keeps the form open and stores nothing.
                    WhenMessage(DialogResult.Cancel);
                    C<Button>(details, "btnCancel").PerformClick();
                    titleAfterCancel = Query("SELECT title FROM movies")[0][0];
                    // Still visible with no DialogResult means the form went back to editing.
                    wentBack = details.Visible && details.DialogResult == DialogResult.None;
                    // Answering Yes saves the change and closes the form.
                    WhenMessage(DialogResult.Yes);
                    C<Button>(details, "btnCancel").PerformClick();
                });
                Handle(main, "lvwMovies_DoubleClick");
                Assert.Equal("", titleAfterCancel);
                Assert.True(wentBack);
                Assert.True(main.Enabled);
                Assert.Equal("Kept", main.lvwMovies.Items[0].SubItems[3].Text);
                Assert.Equal("Kept", Query("SELECT title FROM movies")[0][0]);
            });
            string asked = new Language().save + ": " + new Language().save_changed;
            // Both clicks on Cancel asked the same save question.
            Assert.Equal(new[] { asked, asked }, Messages);
        }
    }
}

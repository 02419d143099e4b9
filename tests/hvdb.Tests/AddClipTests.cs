/*
 * Checks adding a clip found on disk by double-clicking its row in the main window. Handlers
 * passed to When answer the date dialog and the details form that follow, and then the catalogue
 * is queried. One test stores a clip once, using the time read from its name, and refuses a copy
 * of the same row a second time. The other keeps a file's modified time intact through adding and
 * saving in a day-first culture.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static hvdb.Tests.Harness;

namespace hvdb.Tests
{
    public class AddClipTests
    {
        [Fact]
        public void Double_clicking_a_found_clip_stores_it_once_with_the_date_from_its_name()
        {
            NewCatalogue();
            string dir = Path.Combine(Path.GetTempPath(), "hvdb-add-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The name carries the capture time with underscores where colons would be.
            File.WriteAllText(Path.Combine(dir, "2024-05-01 10_20_30.avi"), "");

            try
            {
                Run(() =>
                {
                    frmMain main = new frmMain();
                    main.Show();
                    // The assertions read these columns as: ID at 0 (0 before storing), title at
                    // 3, full path at 5 and locked flag at 6. The path joins folder and name with
                    // '\', and the stored row splits it back into filebase and filename at that
                    // mark.
                    ListViewItem row = new ListViewItem(new[] { "0", "", "0:00", "2024-05-01 10_20_30", "", dir + "\\2024-05-01 10_20_30.avi", "False" });
                    row.ForeColor = System.Drawing.Color.Green;
                    // The clone is made before storing, so it still has ID 0 and its green colour
                    // when it is added as a second find.
                    ListViewItem again = (ListViewItem)row.Clone();
                    main.lvwMovies.Items.Add(row);
                    row.Selected = true;

                    string offered = null;
                    When<frmChooseDate>(f =>
                    {
                        offered = f.selDate();
                        f.AcceptButton.PerformClick();
                    });
                    When<frmMovieDetails>(f => f.Hide());
                    Handle(main, "lvwMovies_DoubleClick");

                    // The first choice comes from the file name, with 10_20_30 read as 10:20:30.
                    Assert.Equal("2024-05-01 10:20:30", offered);
                    Assert.Equal(new[] { new[] { "1", dir, "2024-05-01 10_20_30.avi", "05/01/2024 10:20:30" } },
                        Query("SELECT ID, filebase, filename, capDate FROM movies"));
                    // Once stored, the row takes the new ID 1 and turns from green to black.
                    Assert.Equal("1", row.Text);
                    Assert.Equal(System.Drawing.Color.Black, row.ForeColor);

                    // The same clip found again is refused and leaves the list.
                    main.lvwMovies.Items.Add(again);
                    again.Selected = true;
                    WhenMessage(DialogResult.OK);
                    Handle(main, "lvwMovies_DoubleClick");
                    Assert.Equal(1, Query("SELECT ID FROM movies").Count);
                    Assert.DoesNotContain(again, main.lvwMovies.Items.Cast<ListViewItem>());
                });
            }
            finally
            {
                Directory.Delete(dir, true);
            }
            // Across both double-clicks exactly one message box is expected.
            Assert.Equal(new[] { ": " + new Language().movie_added }, Messages);
        }

        [Fact]
        public void A_found_clip_keeps_its_modified_date_through_adding_and_saving_in_a_day_first_culture()
        {
            NewCatalogue();
            string file = Path.Combine(Path.GetTempPath(), "hvdb-add-" + Guid.NewGuid().ToString("N") + ".avi");
            File.WriteAllText(file, "");
            // Day 25 cannot be read as a month, so reading this date day-first or month-first the
            // wrong way would fail or change it.
            File.SetLastWriteTime(file, new DateTime(2024, 5, 25, 10, 20, 30));
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;

            try
            {
                Run(() =>
                {
                    // The culture is set inside Run, on the thread that runs the forms, and is set
                    // back there in the finally block.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
                    frmMain main = new frmMain();
                    main.Show();
                    ListViewItem row = new ListViewItem(new[] { "0", "", "0:00", "clip", "", file, "False" });
                    row.ForeColor = System.Drawing.Color.Green;
                    main.lvwMovies.Items.Add(row);
                    row.Selected = true;

                    When<frmChooseDate>(f =>
                    {
                        Get<RadioButton>(f, "rdoModified").Checked = true;
                        f.AcceptButton.PerformClick();
                    });
                    When<frmMovieDetails>(f =>
                    {
                        Get<TextBox>(f, "txtTitle").Text = "Beach";
                        Get<Button>(f, "btnSaveClose").PerformClick();
                    });
                    Handle(main, "lvwMovies_DoubleClick");
                });
            }
            finally
            {
                Run(() => Thread.CurrentThread.CurrentCulture = culture);
                File.Delete(file);
            }
            // The date is stored as 05/25/2024, month first, so neither the dialog nor the save
            // swapped day and month.
            Assert.Equal(new[] { new[] { "Beach", "05/25/2024 10:20:30" } }, Query("SELECT title, capDate FROM movies"));
            Assert.Empty(Messages);
        }
    }
}

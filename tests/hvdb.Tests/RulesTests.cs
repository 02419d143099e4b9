/*
 * These tests check single program rules. They cover the capture date read from file names, the
 * conversion between seconds and minute text, the date dialog turning down custom text that is no
 * date, SQLquery after a failed statement, and starting with no catalogue file. Only the file-name
 * case runs without a catalogue or the UI thread.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using static hvdb.Tests.Harness;

namespace hvdb.Tests
{
    public class RulesTests
    {
        /// <summary>
        /// A missing date part becomes 1950-01-01 and a missing time becomes 00:00:00. For example,
        /// "cake 14_05_09" has only a time, so it gives 1950-01-01 14:05:09, and "holiday" gives
        /// both defaults.
        /// </summary>
        [Theory]
        [InlineData("/clips\\2024-05-01 10_20_30.avi", "2024-05-01 10:20:30")]
        [InlineData("/clips\\party 2023-12-24.mpg", "2023-12-24 00:00:00")]
        [InlineData("/clips\\cake 14_05_09.mov", "1950-01-01 14:05:09")]
        [InlineData("/clips\\holiday.avi", "1950-01-01 00:00:00")]
        public void The_capture_date_is_read_from_the_file_name_with_defaults_for_missing_parts(string path, string stamp)
        {
            Assert.Equal(stamp, new FileProperty(path, "", "", "").stampFromFile());
        }

        [Fact]
        public void Lengths_go_from_seconds_to_minutes_and_back()
        {
            NewCatalogue();
            Run(() =>
            {
                frmMain main = new frmMain();
                // Each length must come back unchanged after going to minute text and back again.
                foreach (int seconds in new[] { 0, 65, 754, 6000 })
                    Assert.Equal(seconds, main.mins_to_secs((string)Call(main, "secs_to_mins", seconds)));
                // Minutes are not carried into hours, so 6000 s is "100:00".
                Assert.Equal("100:00", Call(main, "secs_to_mins", 6000));
            });
        }

        [Fact]
        public void The_date_dialog_stays_open_on_a_custom_text_that_is_no_date()
        {
            NewCatalogue();
            Run(() =>
            {
                frmChooseDate dates = new frmChooseDate("2024-05-01 10:20:30", "", "", new frmMain(), "05/02/2024 08:00:00");
                // The answer is queued before ShowDialog, and the Harness timer passes it the
                // dialog once the dialog is shown modal.
                When<frmChooseDate>(f =>
                {
                    Get<TextBox>(f, "txtCustom").Text = "yesterday";
                    f.AcceptButton.PerformClick();
                    // Answered only if the dialog is still open.
                    When<frmChooseDate>(g =>
                    {
                        Get<TextBox>(g, "txtCustom").Text = "05/03/2024 09:00:00";
                        g.AcceptButton.PerformClick();
                    });
                });
                // OK comes only from the second, valid text.
                Assert.Equal(DialogResult.OK, dates.ShowDialog());
                Assert.Equal("05/03/2024 09:00:00", dates.selDate());
            });
        }

        [Fact]
        public void A_failed_statement_leaves_the_connection_closed_for_the_next_one()
        {
            NewCatalogue();
            Run(() =>
            {
                frmMain main = new frmMain();
                SQLquery sq = new SQLquery();
                // Update, insert and delete each get a statement on a table that does not exist,
                // and each must return false.
                foreach (System.Func<string, frmMain, bool> statement in new System.Func<string, frmMain, bool>[] { sq.update, sq.insert, sq.delete })
                {
                    Assert.False(statement("DELETE FROM `nothing`", main));
                    // A valid update must succeed right after each failure, and sq.error is the
                    // assertion message if it does not.
                    Assert.True(sq.update("UPDATE `tags` SET `tag` = ''", main), sq.error);
                }
            });
            // Failed statements here show no message box.
            Assert.Empty(Messages);
        }

        [Fact]
        public void A_missing_catalogue_is_reported_and_the_list_stays_empty()
        {
            NewCatalogue();
            File.Delete(Database);
            // Building the window with no catalogue file reports the query errors as untitled
            // message boxes.
            Run(() => Assert.Empty(new frmMain().lvwMovies.Items));
            Assert.NotEmpty(Messages);
            Assert.All(Messages, m => Assert.StartsWith(": " + new Language().query_error, m));
            // The failed start leaves no file at the catalogue path.
            Assert.False(File.Exists(Database));
        }
    }
}

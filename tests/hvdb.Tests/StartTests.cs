/*
 * Two clips are inserted out of capture order. The test checks that the main window lists them
 * earliest first, with dates shown to the minute and lengths as minutes, and that no message box
 * appears.
 */
using Xunit;
using static hvdb.Tests.Harness;

namespace hvdb.Tests
{
    public class StartTests
    {
        [Fact]
        public void Main_window_lists_stored_clips_by_capture_date_with_lengths_as_minutes()
        {
            NewCatalogue();
            Query("INSERT INTO movies (filebase, filename, capDate, addDate, length, title) VALUES "
                + "('/clips', 'later.avi', '2024-06-01 12:00:00', '2024-06-02 08:00:00', 125, 'Later'), "
                + "('/clips', 'first.avi', '2024-05-01 10:20:30', '2024-06-02 08:00:00', 65, 'First')");

            Run(() =>
            {
                frmMain main = new frmMain();
                Assert.Equal(2, main.lvwMovies.Items.Count);
                // First is listed first by capture date yet shows 2, since it was inserted second.
                // Its 65 s becomes "1:05" and its time drops the seconds.
                Assert.Equal(new[] { "2", "05/01/2024 10:20", "1:05", "First", "", "/clips\\first.avi", "False" },
                    Columns(main.lvwMovies.Items[0]));
                // 125 s becomes "2:05".
                Assert.Equal(new[] { "1", "06/01/2024 12:00", "2:05", "Later", "", "/clips\\later.avi", "False" },
                    Columns(main.lvwMovies.Items[1]));
            });
            Assert.Empty(Messages);
        }

        /// <summary>
        /// This collects every sub-item's text, the row's own text included, in column order.
        /// </summary>
        static string[] Columns(System.Windows.Forms.ListViewItem row)
        {
            string[] text = new string[row.SubItems.Count];
            for (int i = 0; i < text.Length; i++) text[i] = row.SubItems[i].Text;
            return text;
        }
    }
}

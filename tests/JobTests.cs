/*
 * Tests the MangosSpy form against a MySQL characters table. The constructor inserts five test
 * characters and Dispose deletes them, so every test starts from the same rows. Execute runs one
 * statement on its own connection. Listed reads WhoList back as strings, so each test compares the
 * whole list with Online or Offline. Each test reads the list right after building the form, which
 * relies on the list being filled during construction.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

namespace MangosSpy.Tests
{
    // The jobs of the form as Program starts it: a real MangosSpy reading DBConfig.xml, against the
    // stand-in database of stubs/start-db.sh. Each test adds its own characters and removes them after.
    public class JobTests : IDisposable
    {
        const string Connection = "Server=127.0.0.1;Database=characters;Uid=mangos;Pwd=mangos";
        /// <summary>
        /// Each entry is the name, the zone text and the image index. The index equals the class
        /// value inserted below, and the order follows zone, not insert order.
        /// </summary>
        static readonly string[] Online = { "TstHuman Elwynn Forest 8", "TstOrc Orgrimmar 1", "TstLost Unknown 4" };
        static readonly string[] Offline = { "TstGnome Duh Morogh 9", "TstElf Darnassus 11" };

        public JobTests()
        {
            Execute("INSERT INTO characters (name, zone, class, online) VALUES ('TstOrc', 1637, 1, 1), " +
                    "('TstLost', 99999, 4, 1), ('TstHuman', 12, 8, 1), ('TstElf', 1657, 11, 0), ('TstGnome', 1, 9, 0)");
        }

        public void Dispose()
        {
            Execute("DELETE FROM characters WHERE name IN ('TstOrc', 'TstLost', 'TstHuman', 'TstElf', 'TstGnome')");
        }

        static object Execute(string sql)
        {
            using (MySqlConnection link = new MySqlConnection(Connection))
            {
                link.Open();
                // ExecuteScalar returns the first column of the first row, so the same helper
                // serves both the COUNT query and plain INSERT, UPDATE and DELETE statements.
                return new MySqlCommand(sql, link).ExecuteScalar();
            }
        }

        // The rows of WhoList that this test added, as "name zone image-index", in the order listed.
        static string[] Listed(Form form)
        {
            ListView list = (ListView)form.Controls["WhoList"];
            // Only names starting with Tst are kept, so other rows in the table don't affect the
            // comparison. SubItems[1] holds the zone text.
            return list.Items.Cast<ListViewItem>().Where(item => item.Text.StartsWith("Tst"))
                .Select(item => item.Text + " " + item.SubItems[1].Text + " " + item.ImageIndex).ToArray();
        }

        [Fact]
        public void ListsOnlineCharactersByZone()
        {
            using (Form form = new WindowsFormsApplication1.MangosSpy())
            {
                Assert.Equal(Online, Listed(form));
            }
        }

        [Fact]
        public void StartsWithAnEmptyListWithoutTheConfigFile()
        {
            File.Move("DBConfig.xml", "DBConfig.xml.bak");
            try
            {
                // Closes the message boxes that the form shows while it is made.
                using (Timer closer = new Timer { Interval = 200 })
                {
                    // A Forms timer ticks on the UI thread, and a modal box keeps pumping that
                    // thread. Ticks can therefore close boxes while the constructor is still
                    // blocked.
                    closer.Tick += (sender, e) => Application.OpenForms.Cast<Form>()
                        .Where(open => !(open is WindowsFormsApplication1.MangosSpy)).ToList().ForEach(open => open.Close());
                    closer.Start();
                    using (Form form = new WindowsFormsApplication1.MangosSpy())
                    {
                        Assert.Empty(Listed(form));
                    }
                }
            }
            finally
            {
                // Running in finally puts the config back even when the assertion fails, so later
                // tests still find DBConfig.xml.
                File.Move("DBConfig.xml.bak", "DBConfig.xml");
            }
        }

        [Fact]
        public void OfflineBoxSwapsOfflineAndOnlineCharacters()
        {
            const string Connections = "SELECT COUNT(*) FROM information_schema.PROCESSLIST WHERE USER = 'mangos'";
            using (Form form = new WindowsFormsApplication1.MangosSpy())
            {
                // Both counts include the connection that Execute opens for itself. Equal counts
                // therefore mean that toggling the box left no extra connection open.
                object before = Execute(Connections);
                CheckBox box = (CheckBox)form.Controls["OfflineBOX"];
                box.Checked = true;
                Assert.Equal(Offline, Listed(form));
                box.Checked = false;
                Assert.Equal(Online, Listed(form));
                Assert.Equal(before, Execute(Connections));
            }
        }

        [Fact]
        public void TimerTickReloadsTheList()
        {
            using (Form form = new WindowsFormsApplication1.MangosSpy())
            {
                Timer timer = (Timer)typeof(WindowsFormsApplication1.MangosSpy)
                    .GetField("timer1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                Assert.True(timer.Enabled);
                Assert.Equal(180000, timer.Interval);

                Execute("UPDATE characters SET online = 1 WHERE name = 'TstGnome'");
                // OnTick is invoked directly, so the test doesn't wait the 180000 ms interval.
                // TstGnome, now online, is expected ahead of the other online rows.
                typeof(Timer).GetMethod("OnTick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(timer, new object[] { EventArgs.Empty });
                Assert.Equal(new[] { Offline[0] }.Concat(Online), Listed(form));
            }
        }
    }
}

/*
 * Shows characters from a MySQL characters table, online or offline, as rows with a class icon, a
 * name and a zone name. The constructor builds the controls, starts the timer and loads the list
 * once. Toggling the check box and each timer tick clear the list and reload it through
 * RunBackendWork, which reads the config, queries backend, sorts the rows by zone and fills the
 * ListView.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MySql.Data.MySqlClient;


namespace WindowsFormsApplication1
{
    public partial class MangosSpy : Form
    {
       

        public MangosSpy()
        {
            InitializeComponent();
            // The designer sets the interval to 180000 ms, so the list reloads every three
            // minutes.
            timer1.Enabled = true;
            RunBackendWork();
        }


        private void RunBackendWork()
        {
            backend.ConfigStruct config = backend.ReadConfig();
            int onlineflag = 1;
            // When checked, backend is asked for offline rows (flag 0); when unchecked, for online
            // rows (flag 1).
            if (OfflineBOX.Checked) { onlineflag = 0; }
            else { onlineflag = 1; }
                
            try
            {
                List<backend.CharactersStruct> who = backend.GetValues(config.DbHost, config.DbDatabase,
                                                        config.DbUserName, config.DbPassword, onlineflag);

                Cursor.Current = Cursors.WaitCursor;
                who.Sort();


                WhoList.BeginUpdate();

                for (int x = 0; x < who.Count; x++)
                {
                    ListViewItem nitem = new ListViewItem();
                    nitem.Text = who[x].characterName;
                    nitem.ForeColor = Color.Black;
                    // characterClass is used as a position in imageList1. Class 1 shows the image
                    // keyed warrior.gif, and classes 0, 6 and 10 show unknown.jpg.
                    nitem.ImageIndex = who[x].characterClass;
                    nitem.SubItems.Add(backend.GetZoneByID(who[x].characterZone));
                    WhoList.Items.Add(nitem);
                }


                WhoList.EndUpdate();
                Cursor.Current = Cursors.Default;
            }
            catch
            {
                MessageBox.Show("Error from mainform. Unable to connect to DB Host");
            }
        }


        private void OfflineBOX_CheckedChanged(object sender, EventArgs e)
        {
            WhoList.BeginUpdate();
            // RunBackendWork only appends items, so the list is emptied first; without this, each
            // reload would add a second copy of every row.
            WhoList.Items.Clear();
            WhoList.EndUpdate();
            RunBackendWork();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Mangos Spy: Written by Dana Fielder. dana.fielder@mail.example\n All icons are (c) Blizzard Entertainment.", "About Mangos Spy");
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            System.Console.WriteLine("Tick!");
            WhoList.BeginUpdate();
            WhoList.Items.Clear();
            WhoList.EndUpdate();
            RunBackendWork();
        }
    }
}

namespace WindowsFormsApplication1
{
    partial class MangosSpy
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MangosSpy));
            this.OfflineBOX = new System.Windows.Forms.CheckBox();
            this.WhoList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // OfflineBOX
            // 
            this.OfflineBOX.AutoSize = true;
            this.OfflineBOX.Location = new System.Drawing.Point(12, 355);
            this.OfflineBOX.Name = "OfflineBOX";
            this.OfflineBOX.Size = new System.Drawing.Size(116, 17);
            this.OfflineBOX.TabIndex = 4;
            this.OfflineBOX.Text = "Show Offline Users";
            this.OfflineBOX.UseVisualStyleBackColor = true;
            this.OfflineBOX.CheckedChanged += new System.EventHandler(this.OfflineBOX_CheckedChanged);
            // 
            // WhoList
            // 
            this.WhoList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.WhoList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WhoList.LargeImageList = this.imageList1;
            this.WhoList.Location = new System.Drawing.Point(0, 62);
            this.WhoList.MultiSelect = false;
            this.WhoList.Name = "WhoList";
            this.WhoList.Size = new System.Drawing.Size(266, 287);
            this.WhoList.SmallImageList = this.imageList1;
            this.WhoList.TabIndex = 5;
            this.WhoList.UseCompatibleStateImageBehavior = false;
            this.WhoList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Character";
            this.columnHeader1.Width = 140;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Zone";
            this.columnHeader2.Width = 120;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "unknown.jpg");
            this.imageList1.Images.SetKeyName(1, "warrior.gif");
            this.imageList1.Images.SetKeyName(2, "paladin.gif");
            this.imageList1.Images.SetKeyName(3, "hunter.gif");
            this.imageList1.Images.SetKeyName(4, "rogue.gif");
            this.imageList1.Images.SetKeyName(5, "priest.gif");
            this.imageList1.Images.SetKeyName(6, "unknown.jpg");
            this.imageList1.Images.SetKeyName(7, "shaman.gif");
            this.imageList1.Images.SetKeyName(8, "mage.gif");
            this.imageList1.Images.SetKeyName(9, "warlock.gif");
            this.imageList1.Images.SetKeyName(10, "unknown.jpg");
            this.imageList1.Images.SetKeyName(11, "druid.gif");
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(36, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(230, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 180000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MangosSpy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(266, 389);
            this.Controls.Add(this.WhoList);
            this.Controls.Add(this.OfflineBOX);
            this.Controls.Add(this.pictureBox1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MangosSpy";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "MaNGoS Spy";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox OfflineBOX;
        private System.Windows.Forms.ListView WhoList;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Timer timer1;
    }
}

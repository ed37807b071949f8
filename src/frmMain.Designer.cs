namespace SmartPark
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.line1 = new DevComponents.DotNetBar.Controls.Line();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.parkingLotsGridControl = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.gridColumn1 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn2 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn3 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn4 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnUsers = new System.Windows.Forms.Button();
            this.btnXReport = new System.Windows.Forms.Button();
            this.btnZReport = new System.Windows.Forms.Button();
            this.btnCurrentState = new System.Windows.Forms.Button();
            this.btnPeriodReport = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // line1
            // 
            this.line1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.line1.Location = new System.Drawing.Point(-1, 109);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(1025, 10);
            this.line1.Thickness = 2;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.lblUser);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 38);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.pictureBox1.Image = global::SmartPark.Properties.Resources.LogoWhite1;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(141, 35);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            // 
            // lblUser
            // 
            this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUser.ForeColor = System.Drawing.Color.White;
            this.lblUser.Location = new System.Drawing.Point(824, 10);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(190, 18);
            this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // parkingLotsGridControl
            // 
            this.parkingLotsGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.parkingLotsGridControl.Location = new System.Drawing.Point(7, 122);
            this.parkingLotsGridControl.Name = "parkingLotsGridControl";
            this.parkingLotsGridControl.PrimaryGrid.AutoGenerateColumns = false;
            this.parkingLotsGridControl.PrimaryGrid.Columns.Add(this.gridColumn1);
            this.parkingLotsGridControl.PrimaryGrid.Columns.Add(this.gridColumn2);
            this.parkingLotsGridControl.PrimaryGrid.Columns.Add(this.gridColumn3);
            this.parkingLotsGridControl.PrimaryGrid.Columns.Add(this.gridColumn4);
            this.parkingLotsGridControl.PrimaryGrid.MultiSelect = false;
            this.parkingLotsGridControl.PrimaryGrid.ReadOnly = true;
            this.parkingLotsGridControl.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.parkingLotsGridControl.PrimaryGrid.ShowRowHeaders = false;
            this.parkingLotsGridControl.Size = new System.Drawing.Size(1010, 640);
            this.parkingLotsGridControl.TabIndex = 60;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.gridColumn1.DataPropertyName = "PlateNumber";
            this.gridColumn1.Name = "Πινακίδα";
            // 
            // gridColumn2
            // 
            this.gridColumn2.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.gridColumn2.DataPropertyName = "ImportTime";
            this.gridColumn2.Name = "Είσοδος";
            // 
            // gridColumn3
            // 
            this.gridColumn3.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.gridColumn3.DataPropertyName = "State";
            this.gridColumn3.Name = "Κατάσταση";
            // 
            // gridColumn4
            // 
            this.gridColumn4.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.gridColumn4.DataPropertyName = "TotalAmount";
            this.gridColumn4.Name = "Ποσό";
            // 
            // btnExit
            // 
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Image = global::SmartPark.Properties.Resources.Exit;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnExit.Location = new System.Drawing.Point(7, 44);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(97, 63);
            this.btnExit.TabIndex = 61;
            this.btnExit.Text = "Έξοδος";
            this.btnExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnUsers
            // 
            this.btnUsers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUsers.Image = global::SmartPark.Properties.Resources.Users32;
            this.btnUsers.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnUsers.Location = new System.Drawing.Point(110, 44);
            this.btnUsers.Name = "btnUsers";
            this.btnUsers.Size = new System.Drawing.Size(97, 63);
            this.btnUsers.TabIndex = 62;
            this.btnUsers.Text = "Χρήστες";
            this.btnUsers.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnUsers.UseVisualStyleBackColor = true;
            this.btnUsers.Click += new System.EventHandler(this.btnUsers_Click);
            // 
            // btnXReport
            // 
            this.btnXReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnXReport.Image = global::SmartPark.Properties.Resources.Report32;
            this.btnXReport.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnXReport.Location = new System.Drawing.Point(213, 44);
            this.btnXReport.Name = "btnXReport";
            this.btnXReport.Size = new System.Drawing.Size(97, 63);
            this.btnXReport.TabIndex = 63;
            this.btnXReport.Text = "Αναφορά X";
            this.btnXReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnXReport.UseVisualStyleBackColor = true;
            this.btnXReport.Click += new System.EventHandler(this.btnXReport_Click);
            // 
            // btnZReport
            // 
            this.btnZReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZReport.Image = global::SmartPark.Properties.Resources.MoneyBag32;
            this.btnZReport.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnZReport.Location = new System.Drawing.Point(316, 44);
            this.btnZReport.Name = "btnZReport";
            this.btnZReport.Size = new System.Drawing.Size(97, 63);
            this.btnZReport.TabIndex = 64;
            this.btnZReport.Text = "Κλείσιμο Z";
            this.btnZReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnZReport.UseVisualStyleBackColor = true;
            this.btnZReport.Click += new System.EventHandler(this.btnZReport_Click);
            // 
            // btnCurrentState
            // 
            this.btnCurrentState.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCurrentState.Image = global::SmartPark.Properties.Resources.Printer32;
            this.btnCurrentState.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCurrentState.Location = new System.Drawing.Point(419, 44);
            this.btnCurrentState.Name = "btnCurrentState";
            this.btnCurrentState.Size = new System.Drawing.Size(97, 63);
            this.btnCurrentState.TabIndex = 65;
            this.btnCurrentState.Text = "Τρέχουσα κατάσταση";
            this.btnCurrentState.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCurrentState.UseVisualStyleBackColor = true;
            this.btnCurrentState.Click += new System.EventHandler(this.btnCurrentState_Click);
            // 
            // btnPeriodReport
            // 
            this.btnPeriodReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPeriodReport.Image = global::SmartPark.Properties.Resources.data32;
            this.btnPeriodReport.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPeriodReport.Location = new System.Drawing.Point(522, 44);
            this.btnPeriodReport.Name = "btnPeriodReport";
            this.btnPeriodReport.Size = new System.Drawing.Size(97, 63);
            this.btnPeriodReport.TabIndex = 66;
            this.btnPeriodReport.Text = "Αναφορά περιόδου";
            this.btnPeriodReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPeriodReport.UseVisualStyleBackColor = true;
            this.btnPeriodReport.Click += new System.EventHandler(this.btnPeriodReport_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.line1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.parkingLotsGridControl);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnUsers);
            this.Controls.Add(this.btnXReport);
            this.Controls.Add(this.btnZReport);
            this.Controls.Add(this.btnCurrentState);
            this.Controls.Add(this.btnPeriodReport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SmartPark";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.Line line1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblUser;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl parkingLotsGridControl;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn1;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn2;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn3;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn4;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnUsers;
        private System.Windows.Forms.Button btnXReport;
        private System.Windows.Forms.Button btnZReport;
        private System.Windows.Forms.Button btnCurrentState;
        private System.Windows.Forms.Button btnPeriodReport;
    }
}

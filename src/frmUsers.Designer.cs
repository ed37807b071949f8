namespace SmartPark
{
    partial class frmUsers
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
            this.usersGridControl = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.gridColumn1 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn2 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn3 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn4 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.btnChangeUser = new System.Windows.Forms.Button();
            this.btnNewUser = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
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
            this.line1.TabIndex = 59;
            this.line1.Text = "line1";
            this.line1.Thickness = 2;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 38);
            this.panel1.TabIndex = 57;
            // 
            // usersGridControl
            // 
            this.usersGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.usersGridControl.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.usersGridControl.Location = new System.Drawing.Point(7, 122);
            this.usersGridControl.Name = "usersGridControl";
            this.usersGridControl.PrimaryGrid.AutoGenerateColumns = false;
            this.usersGridControl.PrimaryGrid.Columns.Add(this.gridColumn1);
            this.usersGridControl.PrimaryGrid.Columns.Add(this.gridColumn2);
            this.usersGridControl.PrimaryGrid.Columns.Add(this.gridColumn3);
            this.usersGridControl.PrimaryGrid.Columns.Add(this.gridColumn4);
            this.usersGridControl.PrimaryGrid.EnableFiltering = true;
            this.usersGridControl.PrimaryGrid.EnableRowFiltering = true;
            this.usersGridControl.PrimaryGrid.Filter.Visible = true;
            this.usersGridControl.PrimaryGrid.InitialSelection = DevComponents.DotNetBar.SuperGrid.RelativeSelection.Row;
            this.usersGridControl.PrimaryGrid.MultiSelect = false;
            this.usersGridControl.PrimaryGrid.ReadOnly = true;
            this.usersGridControl.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.usersGridControl.PrimaryGrid.ShowRowHeaders = false;
            this.usersGridControl.Size = new System.Drawing.Size(1010, 640);
            this.usersGridControl.TabIndex = 60;
            this.usersGridControl.Text = "superGridControl1";
            this.usersGridControl.RowDoubleClick += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridRowDoubleClickEventArgs>(this.usersGridControl_RowDoubleClick);
            // 
            // gridColumn1
            // 
            this.gridColumn1.DataPropertyName = "ID";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = false;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.gridColumn2.DataPropertyName = "Username";
            this.gridColumn2.EnableFiltering = DevComponents.DotNetBar.SuperGrid.Style.Tbool.True;
            this.gridColumn2.FilterMatchType = DevComponents.DotNetBar.SuperGrid.FilterMatchType.Wildcards;
            this.gridColumn2.Name = "Όνομα χρήστη";
            // 
            // gridColumn3
            // 
            this.gridColumn3.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.gridColumn3.DataPropertyName = "Type";
            this.gridColumn3.EnableFiltering = DevComponents.DotNetBar.SuperGrid.Style.Tbool.True;
            this.gridColumn3.FilterAutoScan = true;
            this.gridColumn3.FilterEditType = DevComponents.DotNetBar.SuperGrid.FilterEditType.ComboBox;
            this.gridColumn3.Name = "Τύπος χρήστη";
            // 
            // gridColumn4
            // 
            this.gridColumn4.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.gridColumn4.DataPropertyName = "State";
            this.gridColumn4.EnableFiltering = DevComponents.DotNetBar.SuperGrid.Style.Tbool.True;
            this.gridColumn4.FilterAutoScan = true;
            this.gridColumn4.FilterEditType = DevComponents.DotNetBar.SuperGrid.FilterEditType.ComboBox;
            this.gridColumn4.Name = "Κατάσταση";
            // 
            // btnChangeUser
            // 
            this.btnChangeUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeUser.Image = global::SmartPark.Properties.Resources.UserEdit32;
            this.btnChangeUser.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnChangeUser.Location = new System.Drawing.Point(213, 44);
            this.btnChangeUser.Name = "btnChangeUser";
            this.btnChangeUser.Size = new System.Drawing.Size(97, 63);
            this.btnChangeUser.TabIndex = 62;
            this.btnChangeUser.Text = "Αλλαγή";
            this.btnChangeUser.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnChangeUser.UseVisualStyleBackColor = true;
            this.btnChangeUser.Click += new System.EventHandler(this.btnChangeUser_Click);
            // 
            // btnNewUser
            // 
            this.btnNewUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewUser.Image = global::SmartPark.Properties.Resources.UserAdd32;
            this.btnNewUser.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNewUser.Location = new System.Drawing.Point(110, 44);
            this.btnNewUser.Name = "btnNewUser";
            this.btnNewUser.Size = new System.Drawing.Size(97, 63);
            this.btnNewUser.TabIndex = 61;
            this.btnNewUser.Text = "Νέος";
            this.btnNewUser.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnNewUser.UseVisualStyleBackColor = true;
            this.btnNewUser.Click += new System.EventHandler(this.btnNewUser_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Image = global::SmartPark.Properties.Resources.Exit;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnExit.Location = new System.Drawing.Point(7, 44);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(97, 63);
            this.btnExit.TabIndex = 58;
            this.btnExit.Text = "Ακύρωση";
            this.btnExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnExit.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.pictureBox1.Image = global::SmartPark.Properties.Resources.LogoWhite1;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(141, 35);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 37;
            this.pictureBox1.TabStop = false;
            // 
            // frmUsers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.line1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.usersGridControl);
            this.Controls.Add(this.btnChangeUser);
            this.Controls.Add(this.btnNewUser);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmUsers";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmUsers";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.Line line1;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl usersGridControl;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn1;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn2;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn3;
        private System.Windows.Forms.Button btnChangeUser;
        private System.Windows.Forms.Button btnNewUser;
        private System.Windows.Forms.Button btnExit;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn4;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}

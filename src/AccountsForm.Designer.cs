namespace PribeLix
{
    partial class AccountsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // The grid is bound to the data manager's table, which outlives this screen. Under Mono a
            // grid disposed while bound leaves every later grid on that table keeping deleted rows.
            if (disposing)
                dataGridViewX1.DataSource = null;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountsForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new DevComponents.DotNetBar.Bar();
            this.toolStripButton4 = new DevComponents.DotNetBar.ButtonItem();
            this.toolStripButton2 = new DevComponents.DotNetBar.ButtonItem();
            this.toolStripButton3 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.chooseSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllActiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllDisabledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.unSelectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.activateDeactivateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deactivateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetRunDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.chColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.NameColumn = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.EmailColumn = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.ProxyColumn = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.LinksProcessedColumn = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.cnextrun = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.id = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.MessageColumn = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.StateColumn = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            ((System.ComponentModel.ISupportInitialize)(this.toolStrip1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolStrip1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.toolStripButton4,
            this.toolStripButton2,
            this.toolStripButton3,
            this.buttonItem2});
            this.toolStrip1.Location = new System.Drawing.Point(1, 53);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1027, 33);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.toolStrip1.TabIndex = 11;
            this.toolStrip1.TabStop = false;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.BeginGroup = true;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Text = "Create Account";
            this.toolStripButton4.Tooltip = "Create Account";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Text = "Edit Account";
            this.toolStripButton2.Tooltip = "Edit Account";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Text = "Delete Account";
            this.toolStripButton3.Tooltip = "Delete Account";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // buttonItem2
            // 
            this.buttonItem2.Image = global::PribeLix.Properties.Resources.earth_find;
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Text = "Check Account in Web Browser";
            this.buttonItem2.Tooltip = "Check Account in Web Browser";
            this.buttonItem2.Visible = false;
            this.buttonItem2.Click += new System.EventHandler(this.buttonItem2_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chooseSelectedToolStripMenuItem,
            this.toolStripMenuItem1,
            this.selectAllToolStripMenuItem,
            this.selectAllActiveToolStripMenuItem,
            this.selectAllDisabledToolStripMenuItem,
            this.toolStripMenuItem2,
            this.unSelectAllToolStripMenuItem,
            this.toolStripMenuItem3,
            this.activateDeactivateToolStripMenuItem,
            this.deactivateToolStripMenuItem,
            this.resetRunDateToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(171, 198);
            // 
            // chooseSelectedToolStripMenuItem
            // 
            this.chooseSelectedToolStripMenuItem.Name = "chooseSelectedToolStripMenuItem";
            this.chooseSelectedToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.chooseSelectedToolStripMenuItem.Text = "Choose Selected";
            this.chooseSelectedToolStripMenuItem.Click += new System.EventHandler(this.chooseSelectedToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(167, 6);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // selectAllActiveToolStripMenuItem
            // 
            this.selectAllActiveToolStripMenuItem.Name = "selectAllActiveToolStripMenuItem";
            this.selectAllActiveToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.selectAllActiveToolStripMenuItem.Text = "Select All Active";
            this.selectAllActiveToolStripMenuItem.Click += new System.EventHandler(this.selectAllActiveToolStripMenuItem_Click);
            // 
            // selectAllDisabledToolStripMenuItem
            // 
            this.selectAllDisabledToolStripMenuItem.Name = "selectAllDisabledToolStripMenuItem";
            this.selectAllDisabledToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.selectAllDisabledToolStripMenuItem.Text = "Select All Disabled";
            this.selectAllDisabledToolStripMenuItem.Click += new System.EventHandler(this.selectAllDisabledToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(167, 6);
            // 
            // unSelectAllToolStripMenuItem
            // 
            this.unSelectAllToolStripMenuItem.Name = "unSelectAllToolStripMenuItem";
            this.unSelectAllToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.unSelectAllToolStripMenuItem.Text = "Unselect All";
            this.unSelectAllToolStripMenuItem.Click += new System.EventHandler(this.unSelectAllToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(167, 6);
            // 
            // activateDeactivateToolStripMenuItem
            // 
            this.activateDeactivateToolStripMenuItem.Name = "activateDeactivateToolStripMenuItem";
            this.activateDeactivateToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.activateDeactivateToolStripMenuItem.Text = "Activate";
            this.activateDeactivateToolStripMenuItem.Click += new System.EventHandler(this.activateDeactivateToolStripMenuItem_Click);
            // 
            // deactivateToolStripMenuItem
            // 
            this.deactivateToolStripMenuItem.Name = "deactivateToolStripMenuItem";
            this.deactivateToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.deactivateToolStripMenuItem.Text = "Deactivate";
            this.deactivateToolStripMenuItem.Click += new System.EventHandler(this.deactivateToolStripMenuItem_Click);
            // 
            // resetRunDateToolStripMenuItem
            // 
            this.resetRunDateToolStripMenuItem.Name = "resetRunDateToolStripMenuItem";
            this.resetRunDateToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.resetRunDateToolStripMenuItem.Text = "Reset Run Date";
            this.resetRunDateToolStripMenuItem.Click += new System.EventHandler(this.resetRunDateToolStripMenuItem_Click);
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToDeleteRows = false;
            this.dataGridViewX1.AllowUserToResizeRows = false;
            this.dataGridViewX1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewX1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewX1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chColumn,
            this.NameColumn,
            this.EmailColumn,
            this.ProxyColumn,
            this.LinksProcessedColumn,
            this.cnextrun,
            this.id,
            this.MessageColumn,
            this.StateColumn});
            this.dataGridViewX1.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewX1.EnableHeadersVisualStyles = false;
            this.dataGridViewX1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.dataGridViewX1.Location = new System.Drawing.Point(0, 87);
            this.dataGridViewX1.Name = "dataGridViewX1";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewX1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewX1.RowHeadersWidth = 20;
            this.dataGridViewX1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewX1.Size = new System.Drawing.Size(1028, 332);
            this.dataGridViewX1.TabIndex = 16;
            this.dataGridViewX1.VirtualMode = true;
            // 
            // chColumn
            // 
            this.chColumn.DataPropertyName = "ch";
            this.chColumn.HeaderText = "";
            this.chColumn.MinimumWidth = 25;
            this.chColumn.Name = "chColumn";
            this.chColumn.Width = 25;
            // 
            // NameColumn
            // 
            this.NameColumn.DataPropertyName = "name";
            this.NameColumn.HeaderText = "Name";
            this.NameColumn.Name = "NameColumn";
            this.NameColumn.Width = 200;
            // 
            // EmailColumn
            // 
            this.EmailColumn.DataPropertyName = "email";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.EmailColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.EmailColumn.HeaderText = "Email";
            this.EmailColumn.Name = "EmailColumn";
            this.EmailColumn.Width = 150;
            // 
            // ProxyColumn
            // 
            this.ProxyColumn.DataPropertyName = "proxy";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ProxyColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.ProxyColumn.HeaderText = "Proxy";
            this.ProxyColumn.Name = "ProxyColumn";
            this.ProxyColumn.Width = 110;
            // 
            // LinksProcessedColumn
            // 
            this.LinksProcessedColumn.DataPropertyName = "quantity";
            this.LinksProcessedColumn.HeaderText = "Processed";
            this.LinksProcessedColumn.Name = "LinksProcessedColumn";
            this.LinksProcessedColumn.Visible = false;
            this.LinksProcessedColumn.Width = 60;
            // 
            // cnextrun
            // 
            this.cnextrun.DataPropertyName = "lastdate";
            this.cnextrun.HeaderText = "Next Run";
            this.cnextrun.Name = "cnextrun";
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.Visible = false;
            // 
            // MessageColumn
            // 
            this.MessageColumn.DataPropertyName = "message";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.MessageColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.MessageColumn.HeaderText = "Message";
            this.MessageColumn.Name = "MessageColumn";
            this.MessageColumn.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.MessageColumn.Width = 300;
            // 
            // StateColumn
            // 
            this.StateColumn.DataPropertyName = "active";
            this.StateColumn.HeaderText = "";
            this.StateColumn.Name = "StateColumn";
            this.StateColumn.Width = 30;
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.White;
            this.imageList2.Images.SetKeyName(0, "nonsocket.png");
            this.imageList2.Images.SetKeyName(1, "socket.png");
            this.imageList2.Images.SetKeyName(2, "check2.png");
            this.imageList2.Images.SetKeyName(3, "delete2.png");
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.panelEx1.Location = new System.Drawing.Point(0, 1);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1028, 51);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 17;
            this.panelEx1.Text = resources.GetString("panelEx1.Text");
            // 
            // AccountsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 418);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.dataGridViewX1);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.Name = "AccountsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Accounts List";
            ((System.ComponentModel.ISupportInitialize)(this.toolStrip1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Bar toolStrip1;
        private DevComponents.DotNetBar.ButtonItem toolStripButton4;
        private DevComponents.DotNetBar.ButtonItem toolStripButton2;
        private DevComponents.DotNetBar.ButtonItem toolStripButton3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem activateDeactivateToolStripMenuItem;
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX1;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ToolStripMenuItem chooseSelectedToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unSelectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAllActiveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAllDisabledToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem deactivateToolStripMenuItem;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private System.Windows.Forms.ToolStripMenuItem resetRunDateToolStripMenuItem;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chColumn;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn NameColumn;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn EmailColumn;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn ProxyColumn;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn LinksProcessedColumn;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn cnextrun;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn id;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn MessageColumn;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn StateColumn;
    }
}

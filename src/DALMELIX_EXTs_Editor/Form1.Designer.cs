namespace DALMELIX_EXTs_Editor
{
    partial class Form1
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.OpenKey = new System.Windows.Forms.Button();
            this.ExtFileName = new System.Windows.Forms.TextBox();
            this.ExtGridList = new System.Windows.Forms.DataGridView();
            this.SelectAllKey = new System.Windows.Forms.Button();
            this.ToolsPanel = new System.Windows.Forms.Panel();
            this.SelectAll_Checkbox = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.FilterRadio = new System.Windows.Forms.RadioButton();
            this.SearchRadio = new System.Windows.Forms.RadioButton();
            this.add_csv = new System.Windows.Forms.CheckBox();
            this.ViewCounter = new System.Windows.Forms.Label();
            this.SearchText = new System.Windows.Forms.Label();
            this.SearchReset = new System.Windows.Forms.Button();
            this.Search = new System.Windows.Forms.TextBox();
            this.SaveKey = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ReNewKey = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ExtGridList)).BeginInit();
            this.ToolsPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // OpenKey
            // 
            this.OpenKey.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.OpenKey.Location = new System.Drawing.Point(6, 6);
            this.OpenKey.Name = "OpenKey";
            this.OpenKey.Size = new System.Drawing.Size(30, 30);
            this.OpenKey.TabIndex = 0;
            this.OpenKey.Text = "📂";
            this.toolTip1.SetToolTip(this.OpenKey, "Open .exts or .csv file");
            this.OpenKey.UseVisualStyleBackColor = true;
            this.OpenKey.Click += new System.EventHandler(this.OpenKey_Click);
            // 
            // ExtFileName
            // 
            this.ExtFileName.Location = new System.Drawing.Point(42, 11);
            this.ExtFileName.Name = "ExtFileName";
            this.ExtFileName.ReadOnly = true;
            this.ExtFileName.Size = new System.Drawing.Size(270, 20);
            this.ExtFileName.TabIndex = 1;
            // 
            // ExtGridList
            // 
            this.ExtGridList.AllowUserToAddRows = false;
            this.ExtGridList.AllowUserToDeleteRows = false;
            this.ExtGridList.AllowUserToResizeRows = false;
            this.ExtGridList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ExtGridList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ExtGridList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.ExtGridList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ExtGridList.Location = new System.Drawing.Point(1, 39);
            this.ExtGridList.MultiSelect = false;
            this.ExtGridList.Name = "ExtGridList";
            this.ExtGridList.RowHeadersVisible = false;
            this.ExtGridList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ExtGridList.Size = new System.Drawing.Size(942, 426);
            this.ExtGridList.TabIndex = 2;
            this.ExtGridList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ExtGridList_CellMouseDown);
            this.ExtGridList.SelectionChanged += new System.EventHandler(this.ExtGridList_SelectionChanged);
            // 
            // SelectAllKey
            // 
            this.SelectAllKey.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SelectAllKey.Location = new System.Drawing.Point(4, 10);
            this.SelectAllKey.Name = "SelectAllKey";
            this.SelectAllKey.Size = new System.Drawing.Size(44, 23);
            this.SelectAllKey.TabIndex = 3;
            this.SelectAllKey.Text = "✓ All";
            this.toolTip1.SetToolTip(this.SelectAllKey, "Select all visible");
            this.SelectAllKey.UseVisualStyleBackColor = true;
            this.SelectAllKey.Click += new System.EventHandler(this.SelectAll_Click);
            // 
            // ToolsPanel
            // 
            this.ToolsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ToolsPanel.Controls.Add(this.SelectAll_Checkbox);
            this.ToolsPanel.Controls.Add(this.panel1);
            this.ToolsPanel.Controls.Add(this.add_csv);
            this.ToolsPanel.Controls.Add(this.ViewCounter);
            this.ToolsPanel.Controls.Add(this.SearchText);
            this.ToolsPanel.Controls.Add(this.SearchReset);
            this.ToolsPanel.Controls.Add(this.Search);
            this.ToolsPanel.Controls.Add(this.SaveKey);
            this.ToolsPanel.Controls.Add(this.SelectAllKey);
            this.ToolsPanel.Location = new System.Drawing.Point(346, 0);
            this.ToolsPanel.Name = "ToolsPanel";
            this.ToolsPanel.Size = new System.Drawing.Size(597, 38);
            this.ToolsPanel.TabIndex = 4;
            this.ToolsPanel.Visible = false;
            // 
            // SelectAll_Checkbox
            // 
            this.SelectAll_Checkbox.Appearance = System.Windows.Forms.Appearance.Button;
            this.SelectAll_Checkbox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SelectAll_Checkbox.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SelectAll_Checkbox.Location = new System.Drawing.Point(54, 10);
            this.SelectAll_Checkbox.Name = "SelectAll_Checkbox";
            this.SelectAll_Checkbox.Size = new System.Drawing.Size(65, 23);
            this.SelectAll_Checkbox.TabIndex = 12;
            this.SelectAll_Checkbox.Text = "👁 Select";
            this.toolTip1.SetToolTip(this.SelectAll_Checkbox, "View all selected");
            this.SelectAll_Checkbox.UseVisualStyleBackColor = true;
            this.SelectAll_Checkbox.CheckedChanged += new System.EventHandler(this.SelectAll_CheckBox_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.FilterRadio);
            this.panel1.Controls.Add(this.SearchRadio);
            this.panel1.Location = new System.Drawing.Point(213, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(67, 42);
            this.panel1.TabIndex = 10;
            // 
            // FilterRadio
            // 
            this.FilterRadio.AutoSize = true;
            this.FilterRadio.Enabled = false;
            this.FilterRadio.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FilterRadio.Location = new System.Drawing.Point(3, 21);
            this.FilterRadio.Name = "FilterRadio";
            this.FilterRadio.Size = new System.Drawing.Size(51, 17);
            this.FilterRadio.TabIndex = 1;
            this.FilterRadio.Text = "Filter";
            this.toolTip1.SetToolTip(this.FilterRadio, "Search an existing list");
            this.FilterRadio.UseVisualStyleBackColor = true;
            // 
            // SearchRadio
            // 
            this.SearchRadio.AutoSize = true;
            this.SearchRadio.Checked = true;
            this.SearchRadio.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SearchRadio.Location = new System.Drawing.Point(3, 3);
            this.SearchRadio.Name = "SearchRadio";
            this.SearchRadio.Size = new System.Drawing.Size(59, 17);
            this.SearchRadio.TabIndex = 0;
            this.SearchRadio.TabStop = true;
            this.SearchRadio.Text = "Search";
            this.toolTip1.SetToolTip(this.SearchRadio, "Create a new list with search results");
            this.SearchRadio.UseVisualStyleBackColor = true;
            // 
            // add_csv
            // 
            this.add_csv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.add_csv.AutoSize = true;
            this.add_csv.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.add_csv.Location = new System.Drawing.Point(535, 13);
            this.add_csv.Name = "add_csv";
            this.add_csv.Size = new System.Drawing.Size(55, 17);
            this.add_csv.TabIndex = 9;
            this.add_csv.Text = "+ .csv";
            this.toolTip1.SetToolTip(this.add_csv, "Create additional .csv file");
            this.add_csv.UseVisualStyleBackColor = true;
            // 
            // ViewCounter
            // 
            this.ViewCounter.Location = new System.Drawing.Point(143, 13);
            this.ViewCounter.Name = "ViewCounter";
            this.ViewCounter.Size = new System.Drawing.Size(75, 16);
            this.ViewCounter.TabIndex = 6;
            // 
            // SearchText
            // 
            this.SearchText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchText.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SearchText.Location = new System.Drawing.Point(280, 13);
            this.SearchText.Name = "SearchText";
            this.SearchText.Size = new System.Drawing.Size(44, 16);
            this.SearchText.TabIndex = 8;
            this.SearchText.Text = "Search:";
            // 
            // SearchReset
            // 
            this.SearchReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchReset.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SearchReset.Location = new System.Drawing.Point(455, 10);
            this.SearchReset.Name = "SearchReset";
            this.SearchReset.Size = new System.Drawing.Size(24, 23);
            this.SearchReset.TabIndex = 7;
            this.SearchReset.Text = "X";
            this.toolTip1.SetToolTip(this.SearchReset, "Reset search results");
            this.SearchReset.UseVisualStyleBackColor = true;
            this.SearchReset.Click += new System.EventHandler(this.SearchReset_Click);
            // 
            // Search
            // 
            this.Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Search.Location = new System.Drawing.Point(330, 11);
            this.Search.Name = "Search";
            this.Search.Size = new System.Drawing.Size(119, 20);
            this.Search.TabIndex = 5;
            this.Search.TextChanged += new System.EventHandler(this.Search_TextChanged);
            // 
            // SaveKey
            // 
            this.SaveKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveKey.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SaveKey.Location = new System.Drawing.Point(490, 6);
            this.SaveKey.Name = "SaveKey";
            this.SaveKey.Size = new System.Drawing.Size(30, 30);
            this.SaveKey.TabIndex = 4;
            this.SaveKey.Text = "💾";
            this.toolTip1.SetToolTip(this.SaveKey, "Save new .exts file");
            this.SaveKey.UseVisualStyleBackColor = true;
            this.SaveKey.Click += new System.EventHandler(this.SaveKey_Click);
            // 
            // ReNewKey
            // 
            this.ReNewKey.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ReNewKey.Location = new System.Drawing.Point(316, 10);
            this.ReNewKey.Name = "ReNewKey";
            this.ReNewKey.Size = new System.Drawing.Size(24, 23);
            this.ReNewKey.TabIndex = 5;
            this.ReNewKey.Text = "↻";
            this.toolTip1.SetToolTip(this.ReNewKey, "Reopen file");
            this.ReNewKey.UseVisualStyleBackColor = true;
            this.ReNewKey.Click += new System.EventHandler(this.ReNewKey_Click);
            // 
            // Form1
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 465);
            this.Controls.Add(this.ReNewKey);
            this.Controls.Add(this.ToolsPanel);
            this.Controls.Add(this.ExtFileName);
            this.Controls.Add(this.OpenKey);
            this.Controls.Add(this.ExtGridList);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(960, 500);
            this.Name = "Form1";
            this.Text = "DALMELIX EXTs Editor";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ExtGridList)).EndInit();
            this.ToolsPanel.ResumeLayout(false);
            this.ToolsPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button OpenKey;
        private System.Windows.Forms.TextBox ExtFileName;
        private System.Windows.Forms.DataGridView ExtGridList;
        private System.Windows.Forms.Button SelectAllKey;
        private System.Windows.Forms.Panel ToolsPanel;
        private System.Windows.Forms.Button SaveKey;
        private System.Windows.Forms.TextBox Search;
        private System.Windows.Forms.Label ViewCounter;
        private System.Windows.Forms.Button SearchReset;
        private System.Windows.Forms.Label SearchText;
        private System.Windows.Forms.CheckBox add_csv;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton FilterRadio;
        private System.Windows.Forms.RadioButton SearchRadio;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox SelectAll_Checkbox;
        private System.Windows.Forms.Button ReNewKey;
    }
}

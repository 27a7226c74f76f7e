namespace DordeTec {
    partial class frmScene {

        private AirControls.AirButton btnLoad;
        private AirControls.AirButton btnCancel;
        private AirControls.AirButton btnUp5;
        private AirControls.AirButton btnUp;
        private AirControls.AirButton btnDown;
        private AirControls.AirButton btnDown5;
        private System.Windows.Forms.Label lblSceneMode;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScene));
            this.gridScene = new System.Windows.Forms.DataGridView();
            this.sceneActive = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSceneNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSceneName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSceneComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridScene)).BeginInit();
            this.SuspendLayout();
            // 
            // gridScene
            // 
            this.gridScene.AllowUserToAddRows = false;
            this.gridScene.AllowUserToDeleteRows = false;
            this.gridScene.AllowUserToOrderColumns = true;
            this.gridScene.AllowUserToResizeColumns = false;
            this.gridScene.AllowUserToResizeRows = false;
            this.gridScene.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridScene.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Lime;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridScene.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridScene.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridScene.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sceneActive,
            this.colSceneNum,
            this.colSceneName,
            this.colSceneComment});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridScene.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridScene.GridColor = System.Drawing.Color.Silver;
            this.gridScene.Location = new System.Drawing.Point(12, 12);
            this.gridScene.MultiSelect = false;
            this.gridScene.Name = "gridScene";
            this.gridScene.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridScene.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridScene.RowHeadersVisible = false;
            this.gridScene.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridScene.Size = new System.Drawing.Size(331, 247);
            this.gridScene.TabIndex = 1;
            this.gridScene.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridScene_CellDoubleClick);
            this.gridScene.SelectionChanged += new System.EventHandler(this.gridScene_SelectionChanged);
            // 
            // sceneActive
            // 
            this.sceneActive.DataPropertyName = "sceneActive";
            this.sceneActive.FillWeight = 14.59391F;
            this.sceneActive.HeaderText = "Active";
            this.sceneActive.Name = "sceneActive";
            this.sceneActive.ReadOnly = true;
            this.sceneActive.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.sceneActive.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.sceneActive.Visible = false;
            // 
            // colSceneNum
            // 
            this.colSceneNum.DataPropertyName = "sceneNumText";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colSceneNum.DefaultCellStyle = dataGridViewCellStyle4;
            this.colSceneNum.FillWeight = 15.06091F;
            this.colSceneNum.HeaderText = " #";
            this.colSceneNum.Name = "colSceneNum";
            this.colSceneNum.ReadOnly = true;
            // 
            // colSceneName
            // 
            this.colSceneName.DataPropertyName = "sceneName";
            this.colSceneName.FillWeight = 40.16244F;
            this.colSceneName.HeaderText = "Title";
            this.colSceneName.Name = "colSceneName";
            this.colSceneName.ReadOnly = true;
            // 
            // colSceneComment
            // 
            this.colSceneComment.DataPropertyName = "sceneComment";
            this.colSceneComment.FillWeight = 45.18274F;
            this.colSceneComment.HeaderText = "Comment";
            this.colSceneComment.Name = "colSceneComment";
            this.colSceneComment.ReadOnly = true;
            // 
            // frmScene
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.ClientSize = new System.Drawing.Size(696, 455);
            this.Controls.Add(this.gridScene);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmScene";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Scene List";
            this.Deactivate += new System.EventHandler(this.frmScene_Deactivate);
            this.Load += new System.EventHandler(this.frmScene_Load);
            this.Resize += new System.EventHandler(this.frmScene_Resize);
            this.LocationChanged += new System.EventHandler(this.frmScene_LocationChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridScene)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gridScene;
        private System.Windows.Forms.DataGridViewTextBoxColumn sceneActive;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSceneNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSceneName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSceneComment;
    }
}

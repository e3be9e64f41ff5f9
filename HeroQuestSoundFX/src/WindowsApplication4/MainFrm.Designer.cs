namespace WindowsApplication4
{
    partial class MainFrm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( MainFrm ) );
			this.FileListView = new System.Windows.Forms.ListView();
			this.FullFileName = new System.Windows.Forms.ColumnHeader();
			this.BaseFileName = new System.Windows.Forms.ColumnHeader();
			this.AccessKey = new System.Windows.Forms.ColumnHeader();
			this.GeneralToolBar = new System.Windows.Forms.ToolStrip();
			this.LblMode = new System.Windows.Forms.ToolStripLabel();
			this.ProgramMode = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.BtnNew = new System.Windows.Forms.ToolStripButton();
			this.BtnOpen = new System.Windows.Forms.ToolStripButton();
			this.BtnSave = new System.Windows.Forms.ToolStripButton();
			this.BtnSaveAs = new System.Windows.Forms.ToolStripButton();
			this.WindowsMediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
			this.PlayListToolBar = new System.Windows.Forms.ToolStrip();
			this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.LblListDescription = new System.Windows.Forms.Label();
			this.TXTListDescription = new System.Windows.Forms.TextBox();
			this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.GeneralToolBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.WindowsMediaPlayer)).BeginInit();
			this.SuspendLayout();
			// 
			// FileListView
			// 
			this.FileListView.AllowDrop = true;
			this.FileListView.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) 
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.FileListView.BackColor = System.Drawing.SystemColors.Window;
			this.FileListView.BackgroundImageTiled = true;
			this.FileListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.FileListView.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.FullFileName,
            this.BaseFileName,
            this.AccessKey} );
			this.FileListView.FullRowSelect = true;
			this.FileListView.GridLines = true;
			this.FileListView.Location = new System.Drawing.Point( 0, 80 );
			this.FileListView.MultiSelect = false;
			this.FileListView.Name = "FileListView";
			this.FileListView.Size = new System.Drawing.Size( 686, 579 );
			this.FileListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.FileListView.TabIndex = 0;
			this.FileListView.UseCompatibleStateImageBehavior = false;
			this.FileListView.View = System.Windows.Forms.View.Details;
			this.FileListView.DragDrop += new System.Windows.Forms.DragEventHandler( this.FileListView_DragDrop );
			this.FileListView.DragEnter += new System.Windows.Forms.DragEventHandler( this.FileListView_DragEnter );
			this.FileListView.KeyDown += new System.Windows.Forms.KeyEventHandler( this.FileListView_KeyDown );
			// 
			// FullFileName
			// 
			this.FullFileName.Text = "Pfad";
			this.FullFileName.Width = 251;
			// 
			// BaseFileName
			// 
			this.BaseFileName.Text = "Datei";
			this.BaseFileName.Width = 356;
			// 
			// AccessKey
			// 
			this.AccessKey.Text = "Taste";
			this.AccessKey.Width = 53;
			// 
			// GeneralToolBar
			// 
			this.GeneralToolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.GeneralToolBar.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.LblMode,
            this.ProgramMode,
            this.toolStripSeparator1,
            this.BtnNew,
            this.BtnOpen,
            this.BtnSave,
            this.BtnSaveAs} );
			this.GeneralToolBar.Location = new System.Drawing.Point( 0, 0 );
			this.GeneralToolBar.Name = "GeneralToolBar";
			this.GeneralToolBar.Size = new System.Drawing.Size( 686, 25 );
			this.GeneralToolBar.TabIndex = 1;
			this.GeneralToolBar.Text = "Allgemeines";
			// 
			// LblMode
			// 
			this.LblMode.Name = "LblMode";
			this.LblMode.Size = new System.Drawing.Size( 38, 22 );
			this.LblMode.Text = "Modus";
			// 
			// ProgramMode
			// 
			this.ProgramMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ProgramMode.Items.AddRange( new object[] {
            "Bearbeiten",
            "Abspielen"} );
			this.ProgramMode.Name = "ProgramMode";
			this.ProgramMode.Size = new System.Drawing.Size( 121, 25 );
			this.ProgramMode.SelectedIndexChanged += new System.EventHandler( this.ProgramMode_SelectedIndexChanged );
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size( 6, 25 );
			// 
			// BtnNew
			// 
			this.BtnNew.Image = ( (System.Drawing.Image)( resources.GetObject( "BtnNew.Image" ) ) );
			this.BtnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BtnNew.Name = "BtnNew";
			this.BtnNew.Size = new System.Drawing.Size( 46, 22 );
			this.BtnNew.Text = "Neu";
			this.BtnNew.Click += new System.EventHandler( this.BtnNew_Click );
			// 
			// BtnOpen
			// 
			this.BtnOpen.Image = ( (System.Drawing.Image)( resources.GetObject( "BtnOpen.Image" ) ) );
			this.BtnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BtnOpen.Name = "BtnOpen";
			this.BtnOpen.Size = new System.Drawing.Size( 61, 22 );
			this.BtnOpen.Text = "Öffnen";
			this.BtnOpen.Click += new System.EventHandler( this.BtnOpen_Click );
			// 
			// BtnSave
			// 
			this.BtnSave.Image = ( (System.Drawing.Image)( resources.GetObject( "BtnSave.Image" ) ) );
			this.BtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BtnSave.Name = "BtnSave";
			this.BtnSave.Size = new System.Drawing.Size( 74, 22 );
			this.BtnSave.Text = "Speichern";
			this.BtnSave.Click += new System.EventHandler( this.BtnSave_Click );
			// 
			// BtnSaveAs
			// 
			this.BtnSaveAs.Image = ( (System.Drawing.Image)( resources.GetObject( "BtnSaveAs.Image" ) ) );
			this.BtnSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.BtnSaveAs.Name = "BtnSaveAs";
			this.BtnSaveAs.Size = new System.Drawing.Size( 103, 22 );
			this.BtnSaveAs.Text = "Speichern unter";
			this.BtnSaveAs.Click += new System.EventHandler( this.BtnSaveAs_Click );
			// 
			// WindowsMediaPlayer
			// 
			this.WindowsMediaPlayer.Enabled = true;
			this.WindowsMediaPlayer.Location = new System.Drawing.Point( 12, 509 );
			this.WindowsMediaPlayer.Name = "WindowsMediaPlayer";
			this.WindowsMediaPlayer.OcxState = ( (System.Windows.Forms.AxHost.State)( resources.GetObject( "WindowsMediaPlayer.OcxState" ) ) );
			this.WindowsMediaPlayer.Size = new System.Drawing.Size( 91, 45 );
			this.WindowsMediaPlayer.TabIndex = 2;
			this.WindowsMediaPlayer.Visible = false;
			// 
			// PlayListToolBar
			// 
			this.PlayListToolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.PlayListToolBar.Location = new System.Drawing.Point( 0, 25 );
			this.PlayListToolBar.Name = "PlayListToolBar";
			this.PlayListToolBar.Size = new System.Drawing.Size( 686, 25 );
			this.PlayListToolBar.TabIndex = 3;
			this.PlayListToolBar.Text = "Abspiellisten";
			// 
			// LblListDescription
			// 
			this.LblListDescription.AutoSize = true;
			this.LblListDescription.Location = new System.Drawing.Point( 5, 59 );
			this.LblListDescription.Name = "LblListDescription";
			this.LblListDescription.Size = new System.Drawing.Size( 121, 13 );
			this.LblListDescription.TabIndex = 4;
			this.LblListDescription.Text = "Beschreibung für Liste 0";
			// 
			// TXTListDescription
			// 
			this.TXTListDescription.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) );
			this.TXTListDescription.Location = new System.Drawing.Point( 132, 55 );
			this.TXTListDescription.Name = "TXTListDescription";
			this.TXTListDescription.Size = new System.Drawing.Size( 548, 20 );
			this.TXTListDescription.TabIndex = 5;
			this.TXTListDescription.TextChanged += new System.EventHandler( this.TXTListDescription_TextChanged );
			// 
			// MainFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 686, 658 );
			this.Controls.Add( this.TXTListDescription );
			this.Controls.Add( this.LblListDescription );
			this.Controls.Add( this.PlayListToolBar );
			this.Controls.Add( this.WindowsMediaPlayer );
			this.Controls.Add( this.GeneralToolBar );
			this.Controls.Add( this.FileListView );
			this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
			this.KeyPreview = true;
			this.Name = "MainFrm";
			this.Text = "HeroQuest Sound FX";
			this.Load += new System.EventHandler( this.Form1_Load );
			this.KeyDown += new System.Windows.Forms.KeyEventHandler( this.MainFrm_KeyDown );
			this.GeneralToolBar.ResumeLayout( false );
			this.GeneralToolBar.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.WindowsMediaPlayer ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView FileListView;
        private System.Windows.Forms.ToolStrip GeneralToolBar;
        private System.Windows.Forms.ColumnHeader BaseFileName;
        private System.Windows.Forms.ColumnHeader FullFileName;
        private System.Windows.Forms.ColumnHeader AccessKey;
		private AxWMPLib.AxWindowsMediaPlayer WindowsMediaPlayer;
        private System.Windows.Forms.ToolStrip PlayListToolBar;
        private System.Windows.Forms.ToolStripComboBox ProgramMode;
        private System.Windows.Forms.ToolStripButton BtnOpen;
        private System.Windows.Forms.ToolStripButton BtnNew;
        private System.Windows.Forms.ToolStripButton BtnSave;
        private System.Windows.Forms.ToolStripButton BtnSaveAs;
        private System.Windows.Forms.ToolStripLabel LblMode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.SaveFileDialog SaveFileDialog;
        private System.Windows.Forms.Label LblListDescription;
        private System.Windows.Forms.TextBox TXTListDescription;
        private System.Windows.Forms.OpenFileDialog OpenFileDialog;
    }
}

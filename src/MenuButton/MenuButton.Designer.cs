partial class MenuButton {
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
		this.components = new System.ComponentModel.Container();
		this.contextMenuStrip = new Plux.Framework.ContextMenuStrip(this.components);
		this.configToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.verbosityToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
		this.quietToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.minimalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.normalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.detailedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.diagnosticToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this.shutdownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.iconPB = new System.Windows.Forms.PictureBox();
		this.contextMenuStrip.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.iconPB)).BeginInit();
		this.SuspendLayout();
		// 
		// contextMenuStrip
		// 
		this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.configToolStripMenuItem,
        this.verbosityToolStripMenuItem1,
        this.toolStripSeparator2,
        this.shutdownToolStripMenuItem,
        this.toolStripSeparator1,
        this.helpToolStripMenuItem,
        this.aboutToolStripMenuItem});
		this.contextMenuStrip.Name = "contextMenuStrip1";
		this.contextMenuStrip.Size = new System.Drawing.Size(156, 148);
		this.contextMenuStrip.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStrip_Closed);
		// 
		// configToolStripMenuItem
		// 
		this.configToolStripMenuItem.Name = "configToolStripMenuItem";
		this.configToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
		this.configToolStripMenuItem.Text = "Configurations";
		// 
		// verbosityToolStripMenuItem1
		// 
		this.verbosityToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.quietToolStripMenuItem,
        this.minimalToolStripMenuItem,
        this.normalToolStripMenuItem,
        this.detailedToolStripMenuItem,
        this.diagnosticToolStripMenuItem});
		this.verbosityToolStripMenuItem1.Name = "verbosityToolStripMenuItem1";
		this.verbosityToolStripMenuItem1.Size = new System.Drawing.Size(155, 22);
		this.verbosityToolStripMenuItem1.Text = "VerbosityLevel";
		// 
		// quietToolStripMenuItem
		// 
		this.quietToolStripMenuItem.CheckOnClick = true;
		this.quietToolStripMenuItem.Name = "quietToolStripMenuItem";
		this.quietToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
		this.quietToolStripMenuItem.Text = "Quiet";
		this.quietToolStripMenuItem.Click += new System.EventHandler(this.quietToolStripMenuItem_Click);
		// 
		// minimalToolStripMenuItem
		// 
		this.minimalToolStripMenuItem.CheckOnClick = true;
		this.minimalToolStripMenuItem.Name = "minimalToolStripMenuItem";
		this.minimalToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
		this.minimalToolStripMenuItem.Text = "Minimal";
		this.minimalToolStripMenuItem.Click += new System.EventHandler(this.minimalToolStripMenuItem_Click);
		// 
		// normalToolStripMenuItem
		// 
		this.normalToolStripMenuItem.CheckOnClick = true;
		this.normalToolStripMenuItem.Name = "normalToolStripMenuItem";
		this.normalToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
		this.normalToolStripMenuItem.Text = "Normal";
		this.normalToolStripMenuItem.Click += new System.EventHandler(this.normalToolStripMenuItem_Click);
		// 
		// detailedToolStripMenuItem
		// 
		this.detailedToolStripMenuItem.CheckOnClick = true;
		this.detailedToolStripMenuItem.Name = "detailedToolStripMenuItem";
		this.detailedToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
		this.detailedToolStripMenuItem.Text = "Detailed";
		this.detailedToolStripMenuItem.Click += new System.EventHandler(this.detailedToolStripMenuItem_Click);
		// 
		// diagnosticToolStripMenuItem
		// 
		this.diagnosticToolStripMenuItem.CheckOnClick = true;
		this.diagnosticToolStripMenuItem.Name = "diagnosticToolStripMenuItem";
		this.diagnosticToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
		this.diagnosticToolStripMenuItem.Text = "Diagnostic";
		this.diagnosticToolStripMenuItem.Click += new System.EventHandler(this.diagnosticToolStripMenuItem_Click);
		// 
		// toolStripSeparator2
		// 
		this.toolStripSeparator2.Name = "toolStripSeparator2";
		this.toolStripSeparator2.Size = new System.Drawing.Size(152, 6);
		// 
		// shutdownToolStripMenuItem
		// 
		this.shutdownToolStripMenuItem.Name = "shutdownToolStripMenuItem";
		this.shutdownToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
		this.shutdownToolStripMenuItem.Text = "Shutdown";
		this.shutdownToolStripMenuItem.Click += new System.EventHandler(this.shutdownToolStripMenuItem_Click);
		// 
		// toolStripSeparator1
		// 
		this.toolStripSeparator1.Name = "toolStripSeparator1";
		this.toolStripSeparator1.Size = new System.Drawing.Size(152, 6);
		// 
		// helpToolStripMenuItem
		// 
		this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
		this.helpToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
		this.helpToolStripMenuItem.Text = "Help";
		// 
		// aboutToolStripMenuItem
		// 
		this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
		this.aboutToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
		this.aboutToolStripMenuItem.Text = "About";
		this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
		// 
		// iconPB
		// 
		this.iconPB.ErrorImage = null;
		this.iconPB.Image = global::Properties.Resources.MenuButton_normal;
		this.iconPB.InitialImage = null;
		this.iconPB.Location = new System.Drawing.Point(0, 0);
		this.iconPB.Name = "iconPB";
		this.iconPB.Size = new System.Drawing.Size(100, 100);
		this.iconPB.TabIndex = 0;
		this.iconPB.TabStop = false;
		this.iconPB.MouseLeave += new System.EventHandler(this.iconPB_MouseLeave);
		this.iconPB.MouseMove += new System.Windows.Forms.MouseEventHandler(this.iconPB_MouseMove);
		this.iconPB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.iconPB_MouseDown);
		this.iconPB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.iconPB_MouseUp);
		this.iconPB.MouseEnter += new System.EventHandler(this.iconPB_MouseEnter);
		// 
		// MenuButton
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(100, 100);
		this.Controls.Add(this.iconPB);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		this.Name = "MenuButton";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.Text = "MenuButton";
		this.contextMenuStrip.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.iconPB)).EndInit();
		this.ResumeLayout(false);

	}


	#endregion

	private System.Windows.Forms.PictureBox iconPB;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem shutdownToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem configToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem verbosityToolStripMenuItem1;
	private System.Windows.Forms.ToolStripMenuItem quietToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem minimalToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem normalToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem detailedToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem diagnosticToolStripMenuItem;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
	private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
	private Plux.Framework.ContextMenuStrip contextMenuStrip;

}

namespace StyleGuardDebug
{
	partial class MainForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		private System.Windows.Forms.CheckBox saveDebugCheckBox;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button RestoreSGRegBtn;
		private System.Windows.Forms.Button EnableStyleGuardAsAddInBtn;
		private System.Windows.Forms.Button SaveSGRegBtn;
		private System.Windows.Forms.Button CheckWebServiceBtn;
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.saveDebugCheckBox = new System.Windows.Forms.CheckBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.RestoreSGRegBtn = new System.Windows.Forms.Button();
			this.EnableStyleGuardAsAddInBtn = new System.Windows.Forms.Button();
			this.SaveSGRegBtn = new System.Windows.Forms.Button();
			this.CheckWebServiceBtn = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// saveDebugCheckBox
			// 
			this.saveDebugCheckBox.AutoSize = true;
			this.saveDebugCheckBox.Location = new System.Drawing.Point(20, 91);
			this.saveDebugCheckBox.Name = "saveDebugCheckBox";
			this.saveDebugCheckBox.Size = new System.Drawing.Size(191, 17);
			this.saveDebugCheckBox.TabIndex = 0;
			this.saveDebugCheckBox.Text = "Save debug information to desktop";
			this.saveDebugCheckBox.UseVisualStyleBackColor = true;
			this.saveDebugCheckBox.CheckedChanged += new System.EventHandler(this.saveDebugCheckBox_CheckedChanged);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.InitialImage = null;
			this.pictureBox1.Location = new System.Drawing.Point(8, 6);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(267, 70);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			// 
			// RestoreSGRegBtn
			// 
			this.RestoreSGRegBtn.Location = new System.Drawing.Point(20, 143);
			this.RestoreSGRegBtn.Name = "RestoreSGRegBtn";
			this.RestoreSGRegBtn.Size = new System.Drawing.Size(216, 23);
			this.RestoreSGRegBtn.TabIndex = 5;
			this.RestoreSGRegBtn.Text = "Import Saved StyleGuard Setting";
			this.RestoreSGRegBtn.Click += new System.EventHandler(this.RestoreSGRegBtn_Click);
			// 
			// EnableStyleGuardAsAddInBtn
			// 
			this.EnableStyleGuardAsAddInBtn.Enabled = false;
			this.EnableStyleGuardAsAddInBtn.Location = new System.Drawing.Point(20, 173);
			this.EnableStyleGuardAsAddInBtn.Name = "EnableStyleGuardAsAddInBtn";
			this.EnableStyleGuardAsAddInBtn.Size = new System.Drawing.Size(216, 23);
			this.EnableStyleGuardAsAddInBtn.TabIndex = 3;
			this.EnableStyleGuardAsAddInBtn.TabStop = false;
			this.EnableStyleGuardAsAddInBtn.Text = "Enable StyleGuard as Word 2007 Add-In";
			this.EnableStyleGuardAsAddInBtn.UseVisualStyleBackColor = true;
			this.EnableStyleGuardAsAddInBtn.Visible = false;
			this.EnableStyleGuardAsAddInBtn.Click += new System.EventHandler(this.EnableStyleGuardAsAddInBtn_Click);
			// 
			// SaveSGRegBtn
			// 
			this.SaveSGRegBtn.Location = new System.Drawing.Point(20, 114);
			this.SaveSGRegBtn.Name = "SaveSGRegBtn";
			this.SaveSGRegBtn.Size = new System.Drawing.Size(216, 23);
			this.SaveSGRegBtn.TabIndex = 4;
			this.SaveSGRegBtn.TabStop = false;
			this.SaveSGRegBtn.Text = "Save Current User StyleGuard Setting";
			this.SaveSGRegBtn.UseVisualStyleBackColor = true;
			this.SaveSGRegBtn.Click += new System.EventHandler(this.SaveSGRegBtn_Click);
			// 
			// CheckWebServiceBtn
			// 
			this.CheckWebServiceBtn.Location = new System.Drawing.Point(20, 202);
			this.CheckWebServiceBtn.Name = "CheckWebServiceBtn";
			this.CheckWebServiceBtn.Size = new System.Drawing.Size(216, 23);
			this.CheckWebServiceBtn.TabIndex = 2;
			this.CheckWebServiceBtn.Text = "Test Connection";
			this.CheckWebServiceBtn.UseVisualStyleBackColor = true;
			this.CheckWebServiceBtn.Click += new System.EventHandler(this.CheckWebServiceBtn_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 262);
			this.Controls.Add(this.CheckWebServiceBtn);
			this.Controls.Add(this.SaveSGRegBtn);
			this.Controls.Add(this.EnableStyleGuardAsAddInBtn);
			this.Controls.Add(this.RestoreSGRegBtn);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.saveDebugCheckBox);
			this.Name = "MainForm";
			this.Text = "StyleGuard Debug Panel";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

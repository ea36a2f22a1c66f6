namespace LSACreator.Forms.Pages
{
	partial class RegisterProductPage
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterProductPage));
			RB_RegisterUsingCode = new System.Windows.Forms.RadioButton();
			RB_RegisterFromFile = new System.Windows.Forms.RadioButton();
			TB_FileLocation = new System.Windows.Forms.TextBox();
			TB_Code = new System.Windows.Forms.TextBox();
			L_Info = new System.Windows.Forms.Label();
			LL_Website = new System.Windows.Forms.LinkLabel();
			P_Main = new System.Windows.Forms.Panel();
			B_Browse = new System.Windows.Forms.Button();
			P_Head = new System.Windows.Forms.Panel();
			P_Main.SuspendLayout();
			P_Head.SuspendLayout();
			SuspendLayout();
			// 
			// RB_RegisterUsingCode
			// 
			resources.ApplyResources(RB_RegisterUsingCode, "RB_RegisterUsingCode");
			RB_RegisterUsingCode.Checked = true;
			RB_RegisterUsingCode.Name = "RB_RegisterUsingCode";
			RB_RegisterUsingCode.TabStop = true;
			RB_RegisterUsingCode.UseVisualStyleBackColor = true;
			RB_RegisterUsingCode.CheckedChanged += RB_RegisterType_CheckedChanged;
			// 
			// RB_RegisterFromFile
			// 
			resources.ApplyResources(RB_RegisterFromFile, "RB_RegisterFromFile");
			RB_RegisterFromFile.Name = "RB_RegisterFromFile";
			RB_RegisterFromFile.UseVisualStyleBackColor = true;
			RB_RegisterFromFile.CheckedChanged += RB_RegisterType_CheckedChanged;
			// 
			// TB_FileLocation
			// 
			resources.ApplyResources(TB_FileLocation, "TB_FileLocation");
			TB_FileLocation.Name = "TB_FileLocation";
			TB_FileLocation.TextChanged += TB_Code_TextChanged;
			// 
			// TB_Code
			// 
			TB_Code.AllowDrop = true;
			resources.ApplyResources(TB_Code, "TB_Code");
			TB_Code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			TB_Code.Name = "TB_Code";
			TB_Code.TextChanged += TB_Code_TextChanged;
			TB_Code.KeyDown += TB_Code_KeyDown;
			TB_Code.KeyPress += TB_Code_KeyPress;
			// 
			// L_Info
			// 
			resources.ApplyResources(L_Info, "L_Info");
			L_Info.Name = "L_Info";
			// 
			// LL_Website
			// 
			LL_Website.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			resources.ApplyResources(LL_Website, "LL_Website");
			LL_Website.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
			LL_Website.LinkColor = System.Drawing.Color.DodgerBlue;
			LL_Website.Name = "LL_Website";
			LL_Website.TabStop = true;
			LL_Website.LinkClicked += LL_Website_LinkClicked;
			// 
			// P_Main
			// 
			P_Main.Controls.Add(B_Browse);
			P_Main.Controls.Add(RB_RegisterUsingCode);
			P_Main.Controls.Add(RB_RegisterFromFile);
			P_Main.Controls.Add(TB_FileLocation);
			P_Main.Controls.Add(TB_Code);
			resources.ApplyResources(P_Main, "P_Main");
			P_Main.Name = "P_Main";
			// 
			// B_Browse
			// 
			resources.ApplyResources(B_Browse, "B_Browse");
			B_Browse.Image = Properties.Resources.folder_vertical_open_16_16;
			B_Browse.Name = "B_Browse";
			B_Browse.UseVisualStyleBackColor = true;
			B_Browse.Click += B_Browse_Click;
			// 
			// P_Head
			// 
			P_Head.Controls.Add(LL_Website);
			P_Head.Controls.Add(L_Info);
			resources.ApplyResources(P_Head, "P_Head");
			P_Head.Name = "P_Head";
			// 
			// RegisterProductPage
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(P_Main);
			Controls.Add(P_Head);
			MaximumSize = new System.Drawing.Size(300, 160);
			MinimumSize = new System.Drawing.Size(300, 160);
			Name = "RegisterProductPage";
			P_Main.ResumeLayout(false);
			P_Main.PerformLayout();
			P_Head.ResumeLayout(false);
			P_Head.PerformLayout();
			ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.RadioButton RB_RegisterUsingCode;
		private System.Windows.Forms.RadioButton RB_RegisterFromFile;
		private System.Windows.Forms.TextBox TB_FileLocation;
		private System.Windows.Forms.TextBox TB_Code;
		private System.Windows.Forms.Label L_Info;
		private System.Windows.Forms.LinkLabel LL_Website;
		private System.Windows.Forms.Panel P_Main;
		private System.Windows.Forms.Button B_Browse;
		private System.Windows.Forms.Panel P_Head;
	}
}

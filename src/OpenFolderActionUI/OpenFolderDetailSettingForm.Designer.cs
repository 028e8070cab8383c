namespace OpenFolderActionUI {
    public partial class OpenFolderDetailSettingForm {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenFolderDetailSettingForm));
            this.browseBtn = new System.Windows.Forms.Button();
            this.folderName = new System.Windows.Forms.TextBox();
            this.lbFolderName = new System.Windows.Forms.Label();
            this.lbOutputPath = new System.Windows.Forms.Label();
            this.outputPath = new System.Windows.Forms.TextBox();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.gbAuthen = new System.Windows.Forms.GroupBox();
            this.confirmPasswordLB = new System.Windows.Forms.Label();
            this.password = new System.Windows.Forms.TextBox();
            this.passwordLB = new System.Windows.Forms.Label();
            this.userName = new System.Windows.Forms.TextBox();
            this.userNameLB = new System.Windows.Forms.Label();
            this.overWriteCB = new System.Windows.Forms.CheckBox();
            this.overWritePanel = new System.Windows.Forms.Panel();
            this.upperPanel = new System.Windows.Forms.Panel();
            this.runnerPanel = new System.Windows.Forms.Panel();
            this.gbAuthen.SuspendLayout();
            this.overWritePanel.SuspendLayout();
            this.upperPanel.SuspendLayout();
            this.runnerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // browseBtn
            // 
            resources.ApplyResources(this.browseBtn, "browseBtn");
            this.browseBtn.Name = "browseBtn";
            this.browseBtn.UseVisualStyleBackColor = true;
            this.browseBtn.Click += new System.EventHandler(this.BrowseBtnClick);
            // 
            // folderName
            // 
            resources.ApplyResources(this.folderName, "folderName");
            this.folderName.Name = "folderName";
            this.folderName.TextChanged += new System.EventHandler(this.FolderNameTextChanged);
            this.folderName.Validating += new System.ComponentModel.CancelEventHandler(this.FolderNameTextValidating);
            // 
            // lbFolderName
            // 
            resources.ApplyResources(this.lbFolderName, "lbFolderName");
            this.lbFolderName.Name = "lbFolderName";
            // 
            // lbOutputPath
            // 
            resources.ApplyResources(this.lbOutputPath, "lbOutputPath");
            this.lbOutputPath.Name = "lbOutputPath";
            // 
            // outputPath
            // 
            resources.ApplyResources(this.outputPath, "outputPath");
            this.outputPath.Name = "outputPath";
            // 
            // okBtn
            // 
            resources.ApplyResources(this.okBtn, "okBtn");
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Name = "okBtn";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.OkBtnClick);
            // 
            // cancelBtn
            // 
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.CancelBtnClick);
            // 
            // gbAuthen
            // 
            resources.ApplyResources(this.gbAuthen, "gbAuthen");
            this.gbAuthen.Controls.Add(this.confirmPasswordLB);
            this.gbAuthen.Controls.Add(this.password);
            this.gbAuthen.Controls.Add(this.passwordLB);
            this.gbAuthen.Controls.Add(this.userName);
            this.gbAuthen.Controls.Add(this.userNameLB);
            this.gbAuthen.Name = "gbAuthen";
            this.gbAuthen.TabStop = false;
            // 
            // confirmPasswordLB
            // 
            resources.ApplyResources(this.confirmPasswordLB, "confirmPasswordLB");
            this.confirmPasswordLB.Name = "confirmPasswordLB";
            // 
            // password
            // 
            resources.ApplyResources(this.password, "password");
            this.password.Name = "password";
            this.password.UseSystemPasswordChar = true;
            // 
            // passwordLB
            // 
            resources.ApplyResources(this.passwordLB, "passwordLB");
            this.passwordLB.Name = "passwordLB";
            // 
            // userName
            // 
            resources.ApplyResources(this.userName, "userName");
            this.userName.Name = "userName";
            // 
            // userNameLB
            // 
            resources.ApplyResources(this.userNameLB, "userNameLB");
            this.userNameLB.Name = "userNameLB";
            // 
            // overWriteCB
            // 
            resources.ApplyResources(this.overWriteCB, "overWriteCB");
            this.overWriteCB.Name = "overWriteCB";
            this.overWriteCB.UseVisualStyleBackColor = true;
            // 
            // overWritePanel
            // 
            resources.ApplyResources(this.overWritePanel, "overWritePanel");
            this.overWritePanel.Controls.Add(this.upperPanel);
            this.overWritePanel.Controls.Add(this.runnerPanel);
            this.overWritePanel.Name = "overWritePanel";
            // 
            // upperPanel
            // 
            resources.ApplyResources(this.upperPanel, "upperPanel");
            this.upperPanel.Controls.Add(this.lbOutputPath);
            this.upperPanel.Controls.Add(this.overWriteCB);
            this.upperPanel.Controls.Add(this.browseBtn);
            this.upperPanel.Controls.Add(this.gbAuthen);
            this.upperPanel.Controls.Add(this.outputPath);
            this.upperPanel.Name = "upperPanel";
            // 
            // runnerPanel
            // 
            resources.ApplyResources(this.runnerPanel, "runnerPanel");
            this.runnerPanel.Controls.Add(this.lbFolderName);
            this.runnerPanel.Controls.Add(this.folderName);
            this.runnerPanel.Name = "runnerPanel";
            // 
            // OpenFolderDetailSettingForm
            // 
            this.AcceptButton = this.okBtn;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.Controls.Add(this.overWritePanel);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenFolderDetailSettingForm";
            this.ShowInTaskbar = false;
            this.gbAuthen.ResumeLayout(false);
            this.gbAuthen.PerformLayout();
            this.overWritePanel.ResumeLayout(false);
            this.upperPanel.ResumeLayout(false);
            this.upperPanel.PerformLayout();
            this.runnerPanel.ResumeLayout(false);
            this.runnerPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.Button browseBtn;
        private System.Windows.Forms.TextBox folderName;
        private System.Windows.Forms.Label lbFolderName;
        private System.Windows.Forms.Label lbOutputPath;
        private System.Windows.Forms.TextBox outputPath;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.GroupBox gbAuthen;
        private System.Windows.Forms.Label confirmPasswordLB;
        private System.Windows.Forms.TextBox password;
        private System.Windows.Forms.Label passwordLB;
        private System.Windows.Forms.TextBox userName;
        private System.Windows.Forms.Label userNameLB;
        #endregion
        private System.Windows.Forms.CheckBox overWriteCB;
        private System.Windows.Forms.Panel overWritePanel;
        private System.Windows.Forms.Panel runnerPanel;
        private System.Windows.Forms.Panel upperPanel;



    }
}

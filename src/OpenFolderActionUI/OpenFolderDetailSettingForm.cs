/*
 * Edits one open-folder action's name, target folder, credentials and overwrite flag. It works
 * either as a detail dialog, whose properties the caller sets and reads around ShowDialog, or as a
 * runner UI that takes and returns a whole action through SelectedAction. EnableOk decides whether
 * OK is enabled and is re-run when the name, folder or runner flag changes: a name is required
 * unless the form runs as a runner. When the name field loses focus it is capped at 30 bytes in
 * the default encoding, and the folder browser fills an empty name from the chosen folder.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Mivolix.Action;
using Mivolix.Action.OpenFolder;

namespace OpenFolderActionUI {
    public partial class OpenFolderDetailSettingForm : Form, IActionRunnerUI {
        /// <summary>
        /// When true, OK does not need a name and the name panel is hidden. It is set only through
        /// ShowAsRunnerUI.
        /// </summary>
        private bool showAsRunnerUI;

        /// <summary>
        /// Create new instance.
        /// </summary>
        public OpenFolderDetailSettingForm() {
            this.InitializeComponent();
        }

        private void BrowseBtnClick(object sender, EventArgs e) {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog()) {
                // The browser starts at the typed path when there is one, otherwise at its own
                // default.
                if (!string.IsNullOrEmpty(this.outputPath.Text)) {
                    dialog.SelectedPath = this.outputPath.Text;
                }
                if (dialog.ShowDialog(this) == DialogResult.OK) {
                    this.outputPath.Text = dialog.SelectedPath;
                    // An existing name is kept. Only an empty name is replaced by the last segment
                    // of the chosen path; for example, C:\Data\Reports gives Reports.
                    if (string.IsNullOrEmpty(folderName.Text)) {
                        folderName.Text = Path.GetFileName(dialog.SelectedPath);
                    }
                    this.okBtn.Enabled = this.EnableOk();
                }
            }
        }

        /// <summary>
        /// Get or set the target folder.
        /// </summary>
        public string TargetFolder {
            get {
                return this.outputPath.Text;
            }
            set {
                this.outputPath.Text = value;
                this.okBtn.Enabled = this.EnableOk();
            }
        }

        /// <summary>
        /// Get or set the folder name.
        /// </summary>
        public string FolderName {
            get {
                return this.folderName.Text;
            }
            set {
                this.folderName.Text = value;
                this.okBtn.Enabled = this.EnableOk();
            }
        }

        /// <summary>
        /// Get or set the user name for copy.
        /// </summary>
        public string UserName {
            get {
                return this.userName.Text;
            }
            set {
                this.userName.Text = value;
            }
        }

        /// <summary>
        /// Get or set the password for copy.
        /// </summary>
        public string Password {
            get {
                return this.password.Text;
            }
            set {
                this.password.Text = value;
            }
        }

        /// <summary>
        /// Get or set the flag for overwrite file.
        /// </summary>
        public bool OverwriteFile {
            get {
                return overWriteCB.Checked;
            }
            set {
                this.overWriteCB.Checked = value;
            }
        }

        private void OkBtnClick(object sender, EventArgs e) {
        }

        private void CancelBtnClick(object sender, EventArgs e) {
        }

        private void FolderNameTextChanged(object sender, EventArgs e) {
            this.okBtn.Enabled = this.EnableOk();
        }

        private bool EnableOk() {
            // In runner mode OK is always allowed; otherwise an empty name disables it.
            return !string.IsNullOrEmpty(this.folderName.Text) || this.showAsRunnerUI;
        }

        /// <summary>
        /// Get or set action.
        /// </summary>
        public IAction SelectedAction {
            get {
                return GetOpenFolderSettingAction();
            }
            set {
                // Null and any other action type are ignored, leaving the fields as they were.
                if (value != null && value is OpenFolderActionImpl) {
                    InitializeOpenFolderSetting((OpenFolderActionImpl)value);
                }
            }
        }

        private void InitializeOpenFolderSetting(OpenFolderActionImpl action) {
            // Each setter updates its control, and FolderName and TargetFolder also refresh the OK
            // button.
            FolderName = action.Name;
            UserName = action.UserName;
            Password = action.Password;
            TargetFolder = action.TargetFolder;
            OverwriteFile = action.OverwriteFile;
        }

        private IAction GetOpenFolderSettingAction() {
            // Every read builds a new action from the current fields, with OpenFolder always true.
            // The result is a different object from any action passed to the setter.
            OpenFolderActionImpl action = new OpenFolderActionImpl();
            action.Name = FolderName;
            action.OpenFolder = true;
            action.UserName = UserName;
            action.Password = Password;
            action.TargetFolder = TargetFolder;
            action.OverwriteFile = OverwriteFile;
            return action;
        }

        /// <summary>
        /// Show the setting form.
        /// </summary>
        /// <param name="parent">Parent window.</param>
        /// <returns>OK if success, others is failed.</returns>
        public DialogResult ShowSetting(IWin32Window parent) {
            return ShowDialog(parent);
        }

        /// <summary>
        /// Get or set show as Runner UI.
        /// </summary>
        public bool ShowAsRunnerUI {
            get {
                return this.showAsRunnerUI;
            }
            set {
                // The name panel is hidden for runner use, and OK is re-evaluated: no name is
                // needed as a runner, and one is needed again when the flag is cleared.
                this.showAsRunnerUI = value;
                this.runnerPanel.Visible = !value;
                this.okBtn.Enabled = this.EnableOk();
            }
        }

        private static bool IsOverByteCount(string str, int byteLength) {
            // Counts bytes in Encoding.Default, the process default encoding, so the same text can
            // pass or fail depending on that encoding.
            return Encoding.Default.GetByteCount(str) > byteLength;
        }

        private static string SubstringByByteCount(string str, int byteLength) {
            int iByte = 0;
            StringBuilder sb = new StringBuilder();
            // Adds whole characters while their encoded bytes still fit and stops at the first one
            // that would overflow. For example, with 29 bytes used and a limit of 30, a character
            // needing 2 bytes is dropped along with everything after it, leaving 29 bytes.
            foreach (char c in str) {
                byte[] bs = Encoding.Default.GetBytes(new char[] { c });
                if (bs.Length + iByte > byteLength) break;
                sb.Append(c);
                iByte += bs.Length;
            }

            return sb.ToString();
        }

        void FolderNameTextValidating(object sender, CancelEventArgs e) {
            // Over 30 bytes, validation is cancelled so focus stays in the field, and the text is
            // cut to at most 30 bytes. The shortened text passes when the user leaves the field
            // again.
            e.Cancel = IsOverByteCount(folderName.Text, 30);
            if (e.Cancel) {
                folderName.Text = SubstringByByteCount(folderName.Text, 30);
            }
        }
    }
}

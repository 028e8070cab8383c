/*
 * Keeps a list box of folder actions that the caller fills with SetActions, the user edits through
 * New, Edit and Delete, and the caller reads back with GetActions after ShowSetting returns. The
 * list items are the action objects themselves. Adding and editing both go through
 * ShowFolderSettingForm, which opens the detail form, writes its fields into an action and rejects
 * a name that another item already uses. New stays enabled only while fewer than 30 items are
 * listed. One checkbox stands for the OpenFolder flag of every item: it is read from the first
 * action on load and written to all items on OK.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using OpenFolderActionUI;

namespace Mivolix.Action.OpenFolder
{
    /// <summary>
    /// Setting UI for folder actions.
    /// </summary>
    public partial class OpenFolderSettingForm : Form, IActionSettingUI
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public OpenFolderSettingForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Get registered actions.
        /// </summary>
        /// <returns>Registered actions.</returns>
        public IAction[] GetActions()
        {
            List<IAction> newList = new List<IAction>();
            foreach (IAction action in folderSetting.Items)
            {
                newList.Add(action);
            }
            return newList.ToArray();
        }

        /// <summary>
        /// Register actions.
        /// </summary>
        /// <param name="actions">Actions to be registered.</param>
        public void SetActions(IAction[] actions)
        {
            // Only the first action sets the checkbox, because one checkbox covers all of them.
            // With no actions the checkbox keeps its designer default of checked. A first item
            // that is not an OpenFolderActionImpl throws on the cast.
            if (0 < actions.Length)
            {
                openCB.Checked = ((OpenFolderActionImpl)actions[0]).OpenFolder;
            }

            // Actions are appended to any items already listed, and all of them are added even
            // past 30. The limit only disables New, so loading 30 or more actions leaves New
            // disabled.
            folderSetting.Items.AddRange(actions);
            newBtn.Enabled = folderSetting.Items.Count < 30;
        }

        /// <summary>
        /// Show the setting form.
        /// </summary>
        /// <param name="parent">Parent window.</param>
        /// <returns>Result of the dialog.</returns>
        public DialogResult ShowSetting(IWin32Window parent)
        {
            return ShowDialog(parent);
        }

        /// <summary>
        /// Returns OK only after the action has received the form's folder, name, user name,
        /// password and overwrite flag. If the first dialog is cancelled, the action is left
        /// untouched. Name and folder are written before the duplicate check because
        /// IsDuplicationFolderName reads them from the action.
        /// </summary>
        private DialogResult ShowFolderSettingForm(OpenFolderActionImpl action)
        {
            using (OpenFolderDetailSettingForm form = new OpenFolderDetailSettingForm())
            {
                form.FolderName = action.Name;
                form.TargetFolder = action.TargetFolder;
                form.UserName = action.UserName;
                form.Password = action.Password;
                form.OverwriteFile = action.OverwriteFile;
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    string oldName = action.Name;
                    string oldFolder = action.TargetFolder;
                    action.TargetFolder = form.TargetFolder;
                    action.Name = form.FolderName;
                    if (string.IsNullOrEmpty(action.Name))
                    {
                        // If nothing was input, it was set as folder name.
                        action.Name = Path.GetFileName(action.TargetFolder);
                    }
                    if (IsDuplicationFolderName(action))
                    {
                        string msg = ResourceStrings.ResourceManager.GetString("folderActionNameDupMsg");
                        MessageBox.Show(msg);

                        // When the name is a duplicate, the detail form opens again, prefilled
                        // from the action that now holds the rejected name; this repeats until the
                        // user enters a unique name or cancels. On Cancel the action gets back the
                        // name and folder it had before this edit.
                        DialogResult result = ShowFolderSettingForm(action);
                        if (result != DialogResult.OK)
                        {
                            action.Name = oldName;
                            action.TargetFolder = oldFolder;
                        }
                        return result;

                    }
                    // These three values are copied only once the name is unique. On the duplicate
                    // path they come from the form of the recursive call instead.
                    action.UserName = form.UserName;
                    action.Password = form.Password;
                    action.OverwriteFile = form.OverwriteFile;
                    return DialogResult.OK;
                }
                else
                {
                    return DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// Compares names by exact, case-sensitive string equality against every listed item,
        /// skipping the same instance so that an edit keeping its name passes. Example: with items
        /// Docs and Pics, renaming Pics to Docs returns true, and so does a new, not yet listed
        /// action named Docs.
        /// </summary>
        bool IsDuplicationFolderName(IAction action)
        {
            foreach (IAction regAction in folderSetting.Items)
            {
                if ((regAction.Name != action.Name) || (regAction == action))
                {
                    continue;
                }
                return true;
            }
            return false;
        }

        private void NewBtnClick(object sender, EventArgs e)
        {
            // A new action starts with an empty name, the user's documents folder and OpenFolder
            // true. OkBtnClick later overwrites OpenFolder from the checkbox.
            OpenFolderActionImpl action = new OpenFolderActionImpl();
            action.Name = string.Empty;
            action.OpenFolder = true;
            action.TargetFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The action is listed only when the detail dialog ends with OK, so cancelling leaves
            // the list unchanged.
            if (ShowFolderSettingForm(action) == DialogResult.OK)
            {
                folderSetting.Items.Add(action);
                newBtn.Enabled = folderSetting.Items.Count < 30;
            }
        }

        private void EditBtnClick(object sender, EventArgs e)
        {
            if (-1 < folderSetting.SelectedIndex)
            {
                int idx = folderSetting.SelectedIndex;
                OpenFolderActionImpl action = (OpenFolderActionImpl)folderSetting.Items[folderSetting.SelectedIndex];
                if (ShowFolderSettingForm(action) == DialogResult.OK)
                {
                    // Removing the action and reinserting it at its index makes the list box
                    // format it again, so the edited name and folder are shown. The selection is
                    // then restored because the removal clears it.
                    folderSetting.Items.RemoveAt(idx);
                    folderSetting.Items.Insert(idx, action);
                    folderSetting.SelectedIndex = idx;
                }
            }
        }

        private void DeleteBtnClick(object sender, EventArgs e)
        {
            if (-1 < folderSetting.SelectedIndex)
            {
                int selectedIndex = folderSetting.SelectedIndex;
                folderSetting.Items.RemoveAt(selectedIndex);

                // Dropping below 30 items turns New back on; for example, going from 30 to 29
                // items re-enables it.
                newBtn.Enabled = folderSetting.Items.Count < 30;
            }
        }

        private void FolderActionFormat(object sender, ListControlConvertEventArgs e)
        {
            // Other desired types are left to the list box default. For strings the text is the
            // name, followed by the folder in parentheses when one is set: Docs with C:\Docs shows
            // as "Docs ( C:\Docs )".
            if (e.DesiredType == typeof(string))
            {
                OpenFolderActionImpl action = (OpenFolderActionImpl)e.ListItem;
                if (string.IsNullOrEmpty(action.TargetFolder))
                {
                    e.Value = action.Name;
                }
                else
                {
                    e.Value = action.Name + " ( " + action.TargetFolder + " )";
                }
            }
        }

        private void FolderActionSelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit and Delete are enabled only while an item is selected. Both handlers also check
            // the index themselves.
            editBtn.Enabled = -1 < folderSetting.SelectedIndex;
            deleteBtn.Enabled = -1 < folderSetting.SelectedIndex;
        }

        private void OpenCBCheckedChanged(object sender, EventArgs e)
        {
        }

        private void OkBtnClick(object sender, EventArgs e)
        {
            // The checkbox is written to the items only here, on OK, so cancelling the dialog
            // leaves each OpenFolder flag as it was.
            foreach (OpenFolderActionImpl action in folderSetting.Items)
            {
                action.OpenFolder = openCB.Checked;
            }
        }
    }
}

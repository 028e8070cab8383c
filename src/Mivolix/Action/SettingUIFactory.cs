/*
 * Hands out the forms for open-folder actions whatever type id is passed. Create returns a new
 * OpenFolderSettingForm, and CreateRunnerUI returns a new OpenFolderDetailSettingForm switched
 * into runner mode. Two private placeholder types sit alongside. One is a runner UI that shows
 * nothing and reports OK. The other is an action whose members do nothing except carry an id and
 * the type id of OpenFolderActionImpl.
 */
using System;
using System.Windows.Forms;
using Mivolix.Action.OpenFolder;
using OpenFolderActionUI;

namespace Mivolix.Action
{
    /// <summary>
    /// Factory of setting UI.
    /// </summary>
    public class SettingUIFactory : IActionSettingUIFactory
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public SettingUIFactory()
        {
        }

        /// <summary>
        /// Create the setting UI.
        /// </summary>
        /// <param name="typeId">Action type id.</param>
        /// <returns>Created setting UI.</returns>
        public IActionSettingUI Create(Guid typeId)
        {
            return new OpenFolderSettingForm();
        }

        #region IActionSettingUIFactory member

        /// <summary>
        /// Create the runner UI for action.
        /// </summary>
        /// <param name="typeId">The action type id</param>
        /// <returns>The requested runner UI</returns>
        public IActionRunnerUI CreateRunnerUI(Guid typeId)
        {
            OpenFolderDetailSettingForm form = new OpenFolderDetailSettingForm();
            // Runner mode hides the name field and allows OK with no name, so the form asks only
            // for folder, credentials and overwrite.
            form.ShowAsRunnerUI = true;
            return form;
        }

        private sealed class StubRunnerUI : IActionRunnerUI
        {
            public IAction SelectedAction
            {
                get
                {
                    // Each read builds a new StubAction, so two reads give actions with different
                    // ids.
                    return new StubAction();
                }
                set
                {
                }
            }

            public DialogResult ShowSetting(IWin32Window parent)
            {
                // Reports OK at once without showing any window.
                return DialogResult.OK;
            }

            public void Dispose()
            {
                // Do nothing.
            }
        }

        #endregion IActionSettingUIFactory member

        private sealed class StubAction : IAction
        {
            /// <summary>
            /// Held only so that TypeId can report the same type as a real open-folder action.
            /// </summary>
            private OpenFolderActionImpl action = new OpenFolderActionImpl();
            public StubAction()
            {
                // Each instance gets a fresh id, which the setter can replace.
                this.Id = Guid.NewGuid();
            }

            public void AddFile(IFileInfo file)
            {
            }

            public bool Cancel()
            {
                return false;
            }

            public void DoAction()
            {
            }

            public event System.ComponentModel.ProgressChangedEventHandler ProgressChanged;

            public Guid Id
            {
                get;
                set;
            }

            public string Name
            {
                get
                {
                    // Always empty, and assignments are discarded.
                    return string.Empty;
                }
                set
                {
                }
            }

            public void Save(string xmlFilePath)
            {
            }

            public void SetParameter(string key, object value)
            {
            }

            public Guid TypeId
            {
                get { return action.TypeId; }
            }
        }
    }
}

using System;
using System.Windows.Forms;

namespace Mivolix.Action
{
    /// <summary>
    /// Setting UI that edits the registered actions.
    /// </summary>
    public interface IActionSettingUI : IDisposable
    {
        /// <summary>
        /// Get registered actions.
        /// </summary>
        /// <returns>Registered actions.</returns>
        IAction[] GetActions();

        /// <summary>
        /// Register actions.
        /// </summary>
        /// <param name="actions">Actions to be registered.</param>
        void SetActions(IAction[] actions);

        /// <summary>
        /// Show the setting UI.
        /// </summary>
        /// <param name="parent">Parent window.</param>
        /// <returns>Result of the dialog.</returns>
        DialogResult ShowSetting(IWin32Window parent);
    }
}

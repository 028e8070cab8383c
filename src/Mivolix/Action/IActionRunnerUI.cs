using System;
using System.Windows.Forms;

namespace Mivolix.Action
{
    /// <summary>
    /// UI that asks for the action to run.
    /// </summary>
    public interface IActionRunnerUI : IDisposable
    {
        /// <summary>
        /// Get or set the action.
        /// </summary>
        IAction SelectedAction { get; set; }

        /// <summary>
        /// Show the runner UI.
        /// </summary>
        /// <param name="parent">Parent window.</param>
        /// <returns>Result of the dialog.</returns>
        DialogResult ShowSetting(IWin32Window parent);
    }
}

using System;

namespace Mivolix.Action
{
    /// <summary>
    /// Factory of setting UI, called by the host.
    /// </summary>
    public interface IActionSettingUIFactory
    {
        /// <summary>
        /// Create the setting UI.
        /// </summary>
        /// <param name="typeId">Action type id.</param>
        /// <returns>Created setting UI.</returns>
        IActionSettingUI Create(Guid typeId);

        /// <summary>
        /// Create the runner UI for action.
        /// </summary>
        /// <param name="typeId">The action type id</param>
        /// <returns>The requested runner UI</returns>
        IActionRunnerUI CreateRunnerUI(Guid typeId);
    }
}

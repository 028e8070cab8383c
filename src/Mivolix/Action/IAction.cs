using System;

namespace Mivolix.Action
{
    /// <summary>
    /// Action registered in the host.
    /// </summary>
    public interface IAction
    {
        /// <summary>
        /// Id of this action.
        /// </summary>
        Guid Id { get; }

        /// <summary>
        /// Name of this action.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Id of the action type.
        /// </summary>
        Guid TypeId { get; }
    }
}

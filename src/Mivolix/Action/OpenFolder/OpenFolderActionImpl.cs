using System;

namespace Mivolix.Action.OpenFolder
{
    /// <summary>
    /// Action that opens a folder.
    /// </summary>
    public class OpenFolderActionImpl : IAction
    {
        /// <summary>
        /// Type id of the folder action.
        /// </summary>
        private static readonly Guid FolderActionTypeId = new Guid("6f1c2b7e-3d4a-4e85-9b0c-8a2d5e7f1c34");

        /// <summary>
        /// Constructor.
        /// </summary>
        public OpenFolderActionImpl()
        {
            this.Id = Guid.NewGuid();
        }

        /// <summary>
        /// Id of this action.
        /// </summary>
        public Guid Id { get; private set; }

        /// <summary>
        /// Type id of the folder action.
        /// </summary>
        public Guid TypeId
        {
            get { return FolderActionTypeId; }
        }

        /// <summary>
        /// Name of this action.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Target folder.
        /// </summary>
        public string TargetFolder { get; set; }

        /// <summary>
        /// User name for copy.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Password for copy.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Flag for overwrite file.
        /// </summary>
        public bool OverwriteFile { get; set; }

        /// <summary>
        /// Flag for opening the folder after the action.
        /// </summary>
        public bool OpenFolder { get; set; }
    }
}

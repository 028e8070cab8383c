/*
 * Builds open-folder actions from command-line arguments and hands them to the setting dialog made
 * by the factory. It then opens the runner dialog on the result and prints each action to the
 * console. Both steps share the actions array, which the dialog's own list replaces only when the
 * setting dialog returns OK.
 */
using System;
using System.Windows.Forms;
using Mivolix.Action;
using Mivolix.Action.OpenFolder;

namespace OpenFolderExample
{
    /// <summary>
    /// Example that stands in for the host program: it loads the factory, hands in the actions
    /// given as "name=folder" arguments, shows the dialogs and prints what they return.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            IActionSettingUIFactory factory = new SettingUIFactory();
            // TypeId reads a static field, so a throwaway instance gives the same id as every
            // other action of this type.
            Guid typeId = new OpenFolderActionImpl().TypeId;

            IAction[] actions = new IAction[args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                // The count of 2 splits only at the first '=': "a=b=c" gives name "a" and folder
                // "b=c", and an argument without '=' gives an empty folder.
                string[] parts = args[i].Split(new char[] { '=' }, 2);
                OpenFolderActionImpl action = new OpenFolderActionImpl();
                action.Name = parts[0];
                action.TargetFolder = parts.Length > 1 ? parts[1] : string.Empty;
                actions[i] = action;
            }

            using (IActionSettingUI settingUI = factory.Create(typeId))
            {
                settingUI.SetActions(actions);
                DialogResult result = settingUI.ShowSetting(null);
                Console.WriteLine("Setting: " + result);
                if (result == DialogResult.OK)
                {
                    actions = settingUI.GetActions();
                    foreach (IAction action in actions)
                    {
                        Print(action);
                    }
                }
            }

            using (IActionRunnerUI runnerUI = factory.CreateRunnerUI(typeId))
            {
                // With no arguments the runner opens with nothing preselected.
                if (0 < actions.Length)
                {
                    runnerUI.SelectedAction = actions[0];
                }
                Console.WriteLine("Runner: " + runnerUI.ShowSetting(null));
                Print(runnerUI.SelectedAction);
            }
        }

        private static void Print(IAction action)
        {
            // The cast requires every action passed in to be an OpenFolderActionImpl.
            OpenFolderActionImpl folderAction = (OpenFolderActionImpl)action;
            Console.WriteLine("  {0} | {1} | user: {2} | overwrite: {3} | open folder: {4}",
                folderAction.Name, folderAction.TargetFolder, folderAction.UserName,
                folderAction.OverwriteFile, folderAction.OpenFolder);
        }
    }
}

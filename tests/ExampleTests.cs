/*
 * Runs the example program end to end with both dialogs confirmed by OK and checks its console
 * output line by line.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace OpenFolderAction.Tests
{
    public class ExampleTests
    {
        [Fact]
        public void Example_ShowsBothDialogsAndPrintsWhatTheyReturn()
        {
            Action<Form> ok = form => ModalAnswers.Click(form, "okBtn");
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            // Console output goes to a buffer and is restored in the finally block, so a failing
            // run does not leave later tests writing into it.
            Console.SetOut(output);
            try
            {
                using (ModalAnswers answers = new ModalAnswers(ok, ok))
                {
                    OpenFolderExample.Program.Main(new string[] { "Docs=/tmp/docs", "Plain" });
                    Assert.Equal(0, answers.Unanswered);
                }
            }
            finally
            {
                Console.SetOut(console);
            }
            string[] lines = output.ToString().Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            // The runner's read-back reports open folder True though neither action had it set;
            // the setting dialog lines keep False.
            Assert.Equal(new string[]
            {
                "Setting: OK",
                "  Docs | /tmp/docs | user:  | overwrite: False | open folder: False",
                "  Plain |  | user:  | overwrite: False | open folder: False",
                "Runner: OK",
                "  Docs | /tmp/docs | user:  | overwrite: False | open folder: True",
            }, lines);
        }
    }
}

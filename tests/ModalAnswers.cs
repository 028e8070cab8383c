/*
 * Hooks Application.Idle from construction until disposal, and on each idle pass handles every
 * newly shown modal form once, taking answers from the queue in order. Find and Click are static
 * helpers the tests use to reach controls by name inside any form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace OpenFolderAction.Tests
{
    /// <summary>
    /// Answers the modal forms that open while it is alive, in the order they are shown, as a user
    /// would. A message box is counted and closed; a form with no answer left is counted and
    /// cancelled, so that no run hangs.
    /// </summary>
    internal sealed class ModalAnswers : IDisposable
    {
        private readonly Queue<Action<Form>> answers;
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private Exception failure;

        public ModalAnswers(params Action<Form>[] answers)
        {
            this.answers = new Queue<Action<Form>>(answers);
            Application.Idle += this.OnIdle;
        }

        public int MessageBoxes { get; private set; }

        public int Unanswered { get; private set; }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches nested controls too; a name that matches nothing makes the indexer throw.
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static void Click(Control parent, string buttonName)
        {
            Find<Button>(parent, buttonName).PerformClick();
        }

        private void OnIdle(object sender, EventArgs e)
        {
            // The open forms are copied to an array first because closing a form inside the loop
            // changes Application.OpenForms.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                // HashSet.Add returns false for a form already handled, so a form still open on a
                // later idle pass is not answered twice.
                if (!form.Modal || !form.Visible || !this.seen.Add(form))
                {
                    continue;
                }
                if (form.GetType().Name == "MessageBoxForm")
                {
                    this.MessageBoxes++;
                    form.Close();
                    continue;
                }
                if (this.answers.Count == 0)
                {
                    this.Unanswered++;
                    form.Close();
                    continue;
                }
                try
                {
                    this.answers.Dequeue()(form);
                }
                catch (Exception ex)
                {
                    // Only the last failure is kept. Closing the form lets the modal call return
                    // so the test reaches Dispose, where the failure is rethrown.
                    this.failure = ex;
                    form.Close();
                }
            }
        }

        public void Dispose()
        {
            // Unsubscribing comes before the throw, so a failed instance stops answering forms
            // opened by later tests.
            Application.Idle -= this.OnIdle;
            if (this.failure != null)
            {
                throw new InvalidOperationException("A modal answer failed.", this.failure);
            }
        }
    }
}

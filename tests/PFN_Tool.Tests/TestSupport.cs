/*
 * Drives WinForms dialogs from tests. Answering and WithDialog start a 50 ms timer before running
 * code that shows modal windows. The timer ticks, delivered inside the modal loop, find the open
 * window and answer or inspect it. Answering keeps a stack of recorders, so when calls nest only
 * the innermost one clicks. Call and Get reach private handlers and fields by name, and
 * OpenFromMain combines them so box texts seen while opening explain a form that failed to show.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PFN_Tool.Tests
{
    public static class Ui
    {
        /// <summary>
        /// Covers instance and static members of any visibility, so private handlers and fields can
        /// be reached.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        private static Stack<List<string>> answering = new Stack<List<string>>();

        // Runs action; each message box shown meanwhile is answered with answer (or its first button) and its text
        // recorded. Nested, the innermost answers.
        public static List<string> Answering(DialogResult answer, Action action)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only the innermost Answering call, whose list is on top of the stack, answers
                // boxes.
                if (answering.Peek() != texts) return;
                // The open forms are copied first, because clicking a button closes a box while
                // the loop is running.
                foreach (Form form in new List<Form>(OpenForms()))
                {
                    if (form.GetType().Name != "MessageBoxForm" || !form.Visible) continue;
                    // The box text and buttons are read by reflection from private fields of the
                    // MessageBoxForm type.
                    texts.Add((string)form.GetType().GetField("msgbox_text", Any).GetValue(form));
                    Button first = null, match = null;
                    foreach (Button b in (Button[])form.GetType().GetField("buttons", Any).GetValue(form))
                    {
                        if (b == null) continue;
                        if (first == null) first = b;
                        // The button whose text equals the answer's name, such as OK or Yes, is
                        // clicked; otherwise the first non-null button is.
                        if (b.Text == answer.ToString()) match = b;
                    }
                    (match ?? first).PerformClick();
                }
            };
            answering.Push(texts);
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
                // Popped in finally, so a failing action does not leave its list on top and
                // silence outer calls.
                answering.Pop();
            }
            return texts;
        }

        // Runs open, which shows a modal T; once T is shown, body(form) runs on it and the form is closed.
        public static void WithDialog<T>(Action open, Action<T> body) where T : Form
        {
            Exception failure = null;
            bool done = false;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in OpenForms())
                {
                    T dialog = form as T;
                    // done keeps body from running twice if more ticks arrive before the stop
                    // takes effect.
                    if (done || dialog == null || !dialog.Visible) continue;
                    done = true;
                    timer.Stop();
                    try
                    {
                        body(dialog);
                    }
                    catch (Exception ex)
                    {
                        // The exception is kept and rethrown after open returns, wrapped with the
                        // caught one as its inner exception.
                        failure = ex;
                    }
                    // Closing the dialog ends its modal display, so open can return.
                    if (!dialog.IsDisposed) dialog.Close();
                    break;
                }
            };
            timer.Start();
            try
            {
                open();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            if (failure != null) throw new Exception("in the dialog: " + failure.Message, failure);
        }

        // Searches on lo from the main window and opens the form of the device listed with that IP with the Advanced
        // button; body runs on the open form. Returns the main window.
        public static MainForm OpenFromMain<T>(string ip, Action<T> body) where T : Form
        {
            bool shown = false;
            MainForm main = MainFormTests.SearchAndChoose(ip);
            List<string> texts = Answering(DialogResult.OK, () =>
                WithDialog<T>(() => Call(main, "advanced_BTN_Click", null, EventArgs.Empty), form => { shown = true; body(form); }));
            // The main window is closed before the check, so it is closed whether or not the form
            // appeared.
            main.Close();
            Assert.True(shown, typeof(T).Name + " was not shown: " + string.Join(" / ", texts));
            return main;
        }

        private static IEnumerable<Form> OpenForms()
        {
            List<Form> forms = new List<Form>();
            // Copied into a list so callers can enumerate while forms open or close.
            foreach (Form form in Application.OpenForms) forms.Add(form);
            return forms;
        }

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                // The exception thrown inside the invoked method is rethrown in place of the
                // reflection wrapper, so tests see its own type and message.
                return target.GetType().GetMethod(method, Any).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public static T Get<T>(object target, string field)
        {
            // The field value is cast to T, so a wrong T throws InvalidCastException.
            return (T)target.GetType().GetField(field, Any).GetValue(target);
        }
    }
}

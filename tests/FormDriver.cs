/*
 * Lets tests act on a WinForms form as its user would: calling its private handlers, reading its
 * private fields and pumping messages while waiting.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Perseus.Tests
{
    /// <summary>Drives a form through its own event handlers, as its controls would.</summary>
    public static class FormDriver
    {
        /// <summary>
        /// Calls a private instance method by name with sender (the form when none is given) and
        /// EventArgs.Empty; a wrong name gives a NullReferenceException.
        /// </summary>
        public static void Handle(Form form, string handler, object sender = null)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new[] { sender ?? form, EventArgs.Empty });
        }

        public static T Get<T>(Form form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static bool Pumped(Func<bool> condition, int seconds = 10)
        {
            // DoEvents runs before each check, so work posted to this thread, such as a
            // BackgroundWorker's completion, can happen while waiting.
            return DeviceStandIn.Eventually(() => { Application.DoEvents(); return condition(); }, seconds);
        }

        /// <summary>Runs action, closing the message box it shows (Mono's) and returning its text, or null.</summary>
        public static string Message(Action action)
        {
            string text = null;
            // A Forms timer ticks through this thread's message loop, which the open message box
            // keeps running, so the tick can read the box's text and close it.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box == null)
                        return;
                    text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Close();
                };
                timer.Start();
                action();
            }
            return text;
        }
    }
}

/*
 * Lets tests drive the WinForms forms without a user. Run starts a 50 ms Windows Forms timer and
 * then calls the action on the same thread. A modal message box pumps messages while it is open,
 * so the timer ticks inside the action's blocking MessageBox calls and can close each box. Find
 * and Menu look up controls by name. Forms and Application.OpenForms are shared by all tests, so
 * the assembly attribute runs the tests one at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OrderQuerytool.Tests
{
    /// <summary>
    /// Drives the forms as a user does: finds their controls and menu items by name, and closes the
    /// message boxes they show, keeping "caption: text" of each.
    /// </summary>
    static class Dialogs
    {
        /// <summary>
        /// Reads the message text from the private field of the message box form through
        /// reflection. The field is looked up once, when the class is first used.
        /// </summary>
        private static readonly FieldInfo messageText = typeof(MessageBox)
            .GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
            .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

        public static List<string> Run(Action action)
        {
            List<string> shown = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // The list is copied first, because closing a form changes OpenForms while the
                    // loop walks it.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Only visible boxes are recorded, so a box already closed on an earlier
                        // tick is not counted again.
                        if (form.GetType().Name == "MessageBoxForm" && form.Visible)
                        {
                            shown.Add(form.Text + ": " + messageText.GetValue(form));
                            form.Close();
                        }
                    }
                };
                timer.Start();
                // Leaving the using block disposes the timer, so boxes that appear after the
                // action returns are neither closed nor recorded.
                action();
            }
            return shown;
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too. Single throws unless exactly one control has that
            // name.
            return (T)form.Controls.Find(name, true).Single();
        }

        public static ToolStripItem Menu(Form form, string menuItem)
        {
            // Every form is expected to have a menu strip named menuStrip1. The string indexer
            // returns null for an unknown item name.
            return Find<MenuStrip>(form, "menuStrip1").Items[menuItem];
        }
    }
}

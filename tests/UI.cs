using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Drives the program's forms in a test: calls their handlers, pumps the message loop, and answers the
    /// message boxes they show (closing each and keeping its text).
    /// </summary>
    public static class UI
    {
        public static readonly List<string> Messages = new List<string>();

        /// <summary>The tests' folder, where the build copies the program's DATA.</summary>
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";

        /// <summary>Loads a device data file as the start does, through frmSelectDevice.LoadDeviceData.</summary>
        public static bool LoadDevice(string file)
        {
            using (ServoDrive.frmSelectDevice select = new ServoDrive.frmSelectDevice())
            {
                return (bool)Call(select, "LoadDeviceData", Dir + file);
            }
        }

        /// <summary>The file name a file dialog is answered with.</summary>
        public static string FileAnswer;
        private static System.Windows.Forms.Timer closer;

        public static T Get<T>(object form, string name)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(form);
            }
            throw new MissingFieldException(form.GetType().Name, name);
        }

        /// <summary>Calls a handler of the form (name, as the designer wires it) with empty event arguments.</summary>
        public static object Call(object form, string method, params object[] args)
        {
            MethodInfo m = null;
            // DeclaredOnly finds only members declared on that exact type, so base types are
            // walked until a match is found.
            for (Type t = form.GetType(); m == null && t != null; t = t.BaseType)
            {
                m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
            }
            // With no arguments given, a two-parameter handler gets the form as sender and empty
            // event arguments.
            if (args.Length == 0 && m.GetParameters().Length == 2)
            {
                args = new object[] { form, EventArgs.Empty };
            }
            WatchMessageBoxes();
            try
            {
                return m.Invoke(form, args);
            }
            catch (TargetInvocationException ex)
            {
                // The handler's own exception is thrown, not the reflection wrapper, so tests can
                // catch its type.
                throw ex.InnerException;
            }
        }

        /// <summary>Double-clicks a grid cell as the user does (the form's handler), then begins its edit: the editor, or null where the cell refuses it.</summary>
        public static Control EditCell(object form, DataGridView grid, int row, int column)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            Call(form, "dgvSysParam_CellMouseDoubleClick", grid, new DataGridViewCellMouseEventArgs(column, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
            // BeginEdit is skipped if the handler already started the edit, and it returns false
            // where the cell refuses.
            return grid.IsCurrentCellInEditMode || grid.BeginEdit(true) ? grid.EditingControl : null;
        }

        /// <summary>Pumps the message loop until the condition holds or the time runs out.</summary>
        public static bool Until(Func<bool> condition, int milliseconds = 10000)
        {
            WatchMessageBoxes();
            DateTime end = DateTime.UtcNow.AddMilliseconds(milliseconds);
            while (!condition())
            {
                // The condition is checked before the deadline, so one that holds in time always
                // returns true.
                if (DateTime.UtcNow > end) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        private static void WatchMessageBoxes()
        {
            // Only one timer is made. As a WinForms timer, it ticks only while messages are
            // pumped, either by the modal loop of a box a handler shows or by Until.
            if (closer != null) return;
            closer = new System.Windows.Forms.Timer { Interval = 50 };
            closer.Tick += (s, e) =>
            {
                // Copy the open forms first, because closing one inside the loop changes
                // Application.OpenForms while it is being enumerated.
                foreach (Form f in new List<Form>(EnumerateForms()))
                {
                    // A file dialog is answered by typing FileAnswer into its name box and
                    // pressing its open/save button, not by being closed.
                    FileDialog dialog = f.GetType().Name == "DialogForm" ? Field(f, "owner") as FileDialog : null;
                    if (dialog != null)
                    {
                        ((ComboBox)Field(dialog, "fileNameComboBox")).Text = FileAnswer;
                        ((Button)Field(dialog, "openSaveButton")).PerformClick();
                        continue;
                    }
                    if (f.GetType().Name != "MessageBoxForm") continue;
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    // This keeps the box's own text where the field exists, and otherwise the
                    // form's caption.
                    lock (Messages) Messages.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    f.DialogResult = DialogResult.OK;
                    f.Close();
                }
            };
            closer.Start();
        }

        /// <summary>
        /// Unlike Get, this gives null for a missing field instead of throwing.
        /// </summary>
        private static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) return f.GetValue(o);
            }
            return null;
        }

        private static IEnumerable<Form> EnumerateForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        /// <summary>The message boxes shown since the last call.</summary>
        public static string TakeMessages()
        {
            WatchMessageBoxes();
            lock (Messages)
            {
                // With no boxes shown, this is an empty string.
                string all = string.Join(" | ", Messages);
                Messages.Clear();
                return all;
            }
        }
    }
}

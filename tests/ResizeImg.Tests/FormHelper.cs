/*
 * A test fixture that creates and shows the real main window with its own fresh temp folder, and
 * reaches the window's non-public fields, properties, methods and nested enums through reflection.
 * It also writes blank test images, feeds file drops straight to the grid's drop handler, and
 * closes modal dialogs that a call opens. Dispose frees the window and deletes the folder with
 * everything in it. The assembly attribute runs the tests one at a time, so only one live window
 * is driven at once.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ResizeImg.Tests
{
    /// <summary>
    /// The real main window, with its private members reached by reflection.
    /// </summary>
    class FormHelper : IDisposable
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public readonly frmResizeImg Form = new frmResizeImg();
        public readonly string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public FormHelper()
        {
            Directory.CreateDirectory(Dir);
            Form.Show();
        }

        public T Get<T>(string name)
        {
            // Only fields work here, because GetField returns null for a property name and the
            // cast or GetValue call then throws.
            return (T)typeof(frmResizeImg).GetField(name, Flags).GetValue(Form);
        }

        public void Set(string name, object value)
        {
            // Takes the first member with that name and expects it to be a field or a property.
            // Any other kind makes the cast throw.
            MemberInfo m = typeof(frmResizeImg).GetMember(name, Flags)[0];
            if (m is FieldInfo) ((FieldInfo)m).SetValue(Form, value);
            else ((PropertyInfo)m).SetValue(Form, value);
        }

        public object Call(string name, params object[] args)
        {
            // The name must match exactly one method, or GetMethod throws on the ambiguity.
            return typeof(frmResizeImg).GetMethod(name, Flags).Invoke(Form, args);
        }

        /// <summary>
        /// A value of one of the form's private enums, such as ("eFormat", "JPG").
        /// </summary>
        public static object Enum(string type, string name)
        {
            return System.Enum.Parse(typeof(frmResizeImg).GetNestedType(type, BindingFlags.NonPublic), name);
        }

        public DataGridView Dgv { get { return Get<DataGridView>("dgv"); } }

        public string Image(string name, int width, int height)
        {
            string path = Path.Combine(Dir, name);
            // A new Bitmap has no encoder of its own, so Save writes PNG data whatever the
            // extension.
            using (Bitmap bmp = new Bitmap(width, height)) bmp.Save(path);
            return path;
        }

        public void Drop(params string[] files)
        {
            DataObject data = new DataObject(DataFormats.FileDrop, files);
            // Calls the drop handler directly with key state 0 and point (0, 0), without going
            // through drag-enter.
            Call("dgv_DragDrop", Dgv, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
        }

        /// <summary>
        /// Closes every message box that opens while action runs, and returns how many it closed.
        /// </summary>
        public static int AnswerMessageBoxes(Action action, Action whileOpen = null)
        {
            int closed = 0;
            using (Timer timer = new Timer { Interval = 100 })
            {
                // The Forms timer ticks on the UI thread, so it only fires while a modal dialog
                // inside action pumps messages. Each tick closes at most one modal form other than
                // the main window. whileOpen runs first, so it sees the state while that dialog is
                // still open.
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f is frmResizeImg || !f.Modal) continue;
                        if (whileOpen != null) whileOpen();
                        f.Close();
                        closed++;
                        break;
                    }
                };
                timer.Start();
                action();
            }
            return closed;
        }

        public void Dispose()
        {
            Form.Dispose();
            Directory.Delete(Dir, true);
        }
    }
}

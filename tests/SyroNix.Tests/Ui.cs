using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SyroNixCore;

namespace SyroNix.Tests
{
    /// <summary>
    /// Runs test code on one UI thread with a message loop, and answers the dialogs it opens as a user
    /// would: each modal dialog takes the next queued answer.
    /// </summary>
    public static class Ui
    {
        private static readonly Form host;
        private static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        private static readonly HashSet<Form> answered = new HashSet<Form>();

        /// <summary>Text and caption of every message box answered, in order.</summary>
        public static readonly List<string> Messages = new List<string>();

        static Ui()
        {
            var ready = new ManualResetEvent(false);
            Form created = null;
            var thread = new Thread(() =>
            {
                created = new Form { ShowInTaskbar = false, Opacity = 0 };
                created.Load += (s, e) => ready.Set();
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => AnswerOpenDialog();
                timer.Start();
                Application.Run(created);
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            host = created;
        }

        public static void Run(Action action)
        {
            Exception error = null;
            host.Invoke((MethodInvoker)(() =>
            {
                try { action(); }
                catch (Exception ex) { error = ex; }
            }));
            if (error != null)
                throw new Exception("UI action failed: " + error.Message, error);
        }

        public static T Run<T>(Func<T> func)
        {
            T result = default(T);
            Run(() => { result = func(); });
            return result;
        }

        /// <summary>Queues the answer to the next message box.</summary>
        public static void Answer(DialogResult result)
        {
            answers.Enqueue(form => form.DialogResult = result);
        }

        /// <summary>Queues what a user does in the next modal dialog.</summary>
        public static void Answer(Action<Form> handle)
        {
            answers.Enqueue(handle);
        }

        /// <summary>Forgets queued answers and seen messages; the database is emptied but for the seeded rows.</summary>
        public static void Reset()
        {
            answers.Clear();
            Messages.Clear();
            Run(() => Program.Start(new string[0]).Dispose());
            DBEngine.Execute("TRUNCATE CL_TERMIN, CL_TERMIN_VALUE, CL_SOIL_SUBKIND_ADJ, SOIL_DESCR_ADJ, CL_TEXTURE, CL_TEXTURE_PATTERN, " +
                "CL_USLOV, CL_NETWORK, ADM_DISTRICT, PREFIKS, CL_SAND_VALUES, CL_NEL_SOIL_VALUES, CL_NEL_SOIL_DEF_VALUES RESTART IDENTITY CASCADE");
            DBEngine.Execute("DELETE FROM CLASSIFIERS WHERE CL_ID NOT IN (1, 10, 11, 12, 13, 14, 15)");
        }

        public static int Pending => answers.Count;

        private static void AnswerOpenDialog()
        {
            foreach (Form form in Application.OpenForms)
            {
                if (!form.Modal || answered.Contains(form))
                    continue;
                answered.Add(form);
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                    Messages.Add(form.Text + ": " + text.GetValue(form));
                if (answers.Count == 0)
                {
                    Messages.Add("UNEXPECTED " + form.Text);
                    form.DialogResult = DialogResult.Cancel;
                }
                else
                    answers.Dequeue()(form);
                return;
            }
        }

        /// <summary>Opens the named form through the program's start and shows it.</summary>
        public static Form Open(string name)
        {
            return Run(() =>
            {
                Form form = Program.Start(new[] { name });
                form.Show();
                Application.DoEvents();
                return form;
            });
        }

        /// <summary>A private field of a form, such as one of its controls.</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SyroNixCore;
using Xunit;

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
            // The program's start reads the connection string (the test configuration's) once.
            Run(() => Program.Start(new string[0]).Dispose());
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
            shownMenus.Clear();
            DBEngine.Execute("TRUNCATE CL_TERMIN, CL_TERMIN_VALUE, CL_SOIL_SUBKIND_ADJ, SOIL_DESCR_ADJ, CL_TEXTURE, CL_TEXTURE_PATTERN, " +
                "CL_USLOV, CL_NETWORK, ADM_DISTRICT, PREFIKS, CL_SAND_VALUES, CL_NEL_SOIL_VALUES, CL_NEL_SOIL_DEF_VALUES RESTART IDENTITY CASCADE");
            DBEngine.Execute("DELETE FROM CLASSIFIERS WHERE CL_ID NOT IN (1, 10, 11, 12, 13, 14, 15)");
        }

        private static void AnswerOpenDialog()
        {
            // A dialog that is shown again (a file dialog keeps its form) is a new one to answer.
            answered.RemoveWhere(form => !form.Visible);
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
                {
                    // Posted, so that a dialog the answer opens is answered in its own loop.
                    Action<Form> handle = answers.Dequeue();
                    host.BeginInvoke((MethodInvoker)(() =>
                    {
                        try { handle(form); }
                        catch (Exception ex)
                        {
                            Messages.Add("ANSWER FAILED " + ex.Message);
                            form.DialogResult = DialogResult.Cancel;
                        }
                    }));
                }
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

        /// <summary>Clicks a button of the grid's navigator.</summary>
        public static void Navigator(DevExpress.XtraGrid.GridControl grid, DevExpress.XtraEditors.NavigatorButtonType type)
        {
            grid.EmbeddedNavigator.Controls.OfType<Button>().First(b => Equals(b.Tag, type)).PerformClick();
        }

        /// <summary>Starts editing the focused row's cell in the column with the caption; returns the editor.</summary>
        public static Control Edit(DevExpress.XtraGrid.GridControl grid, string caption)
        {
            DataGridView table = grid.Controls.OfType<DataGridView>().First();
            table.CurrentCell = table[table.Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == caption).Index, table.CurrentCell.RowIndex];
            table.BeginEdit(true);
            return table.EditingControl;
        }

        /// <summary>Opens the drop-down of the focused row's cell in the column with the caption and returns its
        /// texts; picks the one given.</summary>
        public static string[] DropDown(DevExpress.XtraGrid.GridControl grid, string caption, string pick = null)
        {
            var combo = (ComboBox)Edit(grid, caption);
            if (pick != null)
                combo.SelectedItem = pick;
            return combo.Items.Cast<object>().Select(item => item.ToString()).ToArray();
        }

        /// <summary>Presses the right mouse button over a row of the grid (-1: over the empty area).</summary>
        public static void RightClick(DevExpress.XtraGrid.GridControl grid, int rowIndex)
        {
            DataGridView table = grid.Controls.OfType<DataGridView>().First();
            Point point = new Point(table.Width - 5, table.Height - 5);
            if (rowIndex >= 0)
            {
                table.FirstDisplayedScrollingRowIndex = rowIndex;
                Rectangle cell = table.GetCellDisplayRectangle(0, rowIndex, false);
                point = new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2);
            }
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(table, new object[] { new MouseEventArgs(MouseButtons.Right, 1, point.X, point.Y, 0) });
        }

        /// <summary>Clicks the item of the open context menu that has the caption.</summary>
        public static void ClickMenu(string caption)
        {
            ToolStripItem item = OpenMenuItem(caption);
            Assert.True(item != null, "no open menu item " + caption);
            item.PerformClick();
        }

        public static ToolStripItem OpenMenuItem(string caption)
        {
            foreach (ContextMenuStrip strip in MenuStrips())
                if (strip.Visible)
                    foreach (ToolStripItem item in strip.Items)
                        if (item.Text == caption)
                            return item;
            return null;
        }

        private static IEnumerable<ContextMenuStrip> MenuStrips()
        {
            Type menu = typeof(DevExpress.Utils.Menu.DXPopupMenu);
            foreach (object owner in shownMenus)
            {
                var strip = (ContextMenuStrip)menu.GetField("Strip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
                if (strip != null)
                    yield return strip;
            }
        }

        private static readonly List<object> shownMenus = new List<object>();

        /// <summary>Watches a form's row menu, so that ClickMenu finds it once it is shown.</summary>
        public static void WatchMenu(object menu)
        {
            shownMenus.Add(menu);
        }

        /// <summary>Stores a term of the classifier with its attribute values (code, value, code, value...); returns its id.</summary>
        public static int AddTerm(int clId, params string[] values)
        {
            int id = Convert.ToInt32(DBEngine.Scalar("INSERT INTO CL_TERMIN (CL_ID) VALUES (@p0) RETURNING CLT_ID", clId));
            for (int i = 0; i < values.Length; i += 2)
                DBEngine.Execute("INSERT INTO CL_TERMIN_VALUE (CLT_ID, CODE, VAL) VALUES (@p0, @p1, @p2)", id, values[i], values[i + 1]);
            return id;
        }

        /// <summary>A control inside a parent (at any depth) by its name.</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).First();
        }

        /// <summary>The colours the grid paints in a data row, as the user sees them.</summary>
        public static HashSet<Color> RowColors(DevExpress.XtraGrid.GridControl grid, int rowIndex)
        {
            DataGridView table = grid.Controls.OfType<DataGridView>().First();
            Rectangle row = table.GetRowDisplayRectangle(rowIndex, true);
            var colors = new HashSet<Color>();
            using (var image = new Bitmap(table.Width, table.Height))
            {
                table.DrawToBitmap(image, new Rectangle(0, 0, table.Width, table.Height));
                for (int x = row.Left + table.RowHeadersWidth; x < row.Right; x++)
                    for (int y = row.Top + 1; y < row.Bottom - 1; y++)
                        colors.Add(image.GetPixel(x, y));
            }
            return colors;
        }

        /// <summary>Presses the left mouse button over the grid.</summary>
        public static void LeftClick(DevExpress.XtraGrid.GridControl grid)
        {
            DataGridView table = grid.Controls.OfType<DataGridView>().First();
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(table, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, table.Height - 5, 0) });
        }

        /// <summary>Presses and releases the left mouse button over a control, as the window system reports it;
        /// unreleased where a question shown on the press takes the release, as on screen.</summary>
        public static void Press(Control control, bool released = true)
        {
            MethodInfo wndProc = control.GetType().GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            IntPtr centre = (IntPtr)(control.Width / 2 | control.Height / 2 << 16);
            foreach (int message in released ? new[] { 0x0201, 0x0202 } : new[] { 0x0201 }) // WM_LBUTTONDOWN, WM_LBUTTONUP
                wndProc.Invoke(control, new object[] { Message.Create(control.Handle, message, (IntPtr)(message == 0x0201 ? 1 : 0), centre) });
        }

        /// <summary>Clicks a control that has no button of its own, such as a picture.</summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }
    }
}

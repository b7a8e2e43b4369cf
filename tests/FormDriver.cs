using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velrilix.Caltalia.Integration.Excel.Shared.UserControls;

namespace Velrilix.Caltalia.Integration.Excel.Tests
{
    /// <summary>Finds controls by name and answers dialogs once they are open (a WinForms timer runs in their modal loop).</summary>
    public static class FormDriver
    {
        public static T Find<T>(this Control parent, string name) where T : Control =>
            (T)parent.Controls.Find(name, true).Single();

        /// <summary>Answers each dialog of type T that opens until disposed.</summary>
        public static IDisposable OnOpen<T>(Action<T> answer) where T : Form
        {
            var timer = new Timer { Interval = 100 };
            T answered = null;
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null || form == answered) return;
                answered = form;
                answer(form);
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Answers every message box that opens until disposed, and records "caption: text" of each in the list.
        /// </summary>
        public static IDisposable AnswerMessageBoxes(DialogResult answer, System.Collections.Generic.List<string> shown = null) =>
            AnswerMessageBoxes(() => answer, shown);

        /// <summary>As above, with the answer read when each message box opens.</summary>
        public static IDisposable AnswerMessageBoxes(Func<DialogResult> answer, System.Collections.Generic.List<string> shown)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.OfType<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    if (form.Tag is string) continue;
                    form.Tag = form.Text + ": " + form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form);
                    shown?.Add((string)form.Tag);
                    form.DialogResult = answer();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Opens a location-filter combo's drop-down, picks the location in its tree, searches and picks the item, as the
        /// user would; gives what the search found.
        /// </summary>
        public static List<string> PickInDropDown(CustomComboBox combo, string location, string item)
        {
            combo.DroppedDown = true;
            for (int i = 0; i < 10; i++) Application.DoEvents();
            var drop = (ucLocationFilterDropDown)combo.DropDownControl;
            var tree = drop.Find<TreeView>("tvLocationTree");
            var node = Nodes(tree.Nodes).First(n => n.Text == location);
            tree.SelectedNode = node;
            Raise(tree, "OnNodeMouseDoubleClick", new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0));
            drop.Find<Button>("bSearch").PerformClick();
            var items = drop.Find<ListBox>("lbItems");
            var found = items.Items.Cast<object>().Select(o => o.ToString()).ToList();
            items.SelectedIndex = found.IndexOf(item);
            combo.CustomClose();
            return found;
        }

        private static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes) =>
            nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));

        /// <summary>Raises a protected On... event method of a control, as the user's key or mouse would.</summary>
        public static void Raise(Control control, string method, EventArgs e) =>
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
    }
}

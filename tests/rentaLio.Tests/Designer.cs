using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace rentaLio.Tests
{
    /// <summary>
    /// The real main form, driven as InitializeComponent wires it: its controls are reached by
    /// reflection and used through PerformClick or their protected On* methods.
    /// </summary>
    internal sealed class Designer : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public readonly global::rentaLio.rentaLio Form = new global::rentaLio.rentaLio();

        public Designer()
        {
            Form.Show();
            Application.DoEvents();
        }

        public static object Field(object p_obj, string p_strName)
        {
            return p_obj.GetType().GetField(p_strName, Any).GetValue(p_obj);
        }

        public static void Raise(object p_obj, string p_strMethod, EventArgs p_args)
        {
            p_obj.GetType().GetMethods(Any).First(m => m.Name == p_strMethod && m.GetParameters().Length == 1).Invoke(p_obj, new object[] { p_args });
        }

        /// <summary>
        /// An edit made while the control has the focus.
        /// </summary>
        public static void Edit(Control p_ctrl, Action p_edit)
        {
            Raise(p_ctrl, "OnEnter", EventArgs.Empty);
            p_edit();
            Raise(p_ctrl, "OnLeave", EventArgs.Empty);
        }

        public T Get<T>(string p_strName)
        {
            return (T)Field(Form, p_strName);
        }

        public IList List(string p_strName)
        {
            return Get<IList>(p_strName);
        }

        /// <summary>
        /// The widget of item p_iIdx of m_lstLabels, m_lstPictures or m_lstBoxes.
        /// </summary>
        public Control Widget(string p_strList, int p_iIdx)
        {
            return (Control)Field(List(p_strList)[p_iIdx], "widget");
        }

        public Panel Section(int p_iIdx)
        {
            return (Panel)Field(List("m_lstSections")[p_iIdx], "section");
        }

        public TabControl Tabs
        {
            get { return Get<TabControl>("document_sections_tabs"); }
        }

        public void Click(string p_strName)
        {
            object l_obj = Field(Form, p_strName);
            if (l_obj is ToolStripItem)
                ((ToolStripItem)l_obj).PerformClick();
            else
                ((Button)l_obj).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Archivo > Nuevo, then the newDocument dialog filled in and accepted.
        /// </summary>
        public void NewDocument(string p_strName, int p_iWidth, int p_iHeight)
        {
            Click("new_document");
            newDocument l_dialog = Application.OpenForms.OfType<newDocument>().Last();
            ((TextBox)Field(l_dialog, "newdocument_name_txtbox")).Text = p_strName;
            ((NumericUpDown)Field(l_dialog, "newdocument_width_num")).Value = p_iWidth;
            ((NumericUpDown)Field(l_dialog, "newdocument_height_num")).Value = p_iHeight;
            ((Button)Field(l_dialog, "newdocument_accept")).PerformClick();
            Application.DoEvents();
        }

        public void DoubleClick(Control p_ctrl)
        {
            Raise(p_ctrl, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0));
        }

        public void Key(Keys p_key)
        {
            Raise(Tabs, "OnKeyDown", new KeyEventArgs(p_key));
        }

        /// <summary>
        /// Selects the widgets as a user does: a double-click on the first, Ctrl held for the rest.
        /// </summary>
        public void Select(params Control[] p_ctrls)
        {
            DoubleClick(p_ctrls[0]);
            Key(Keys.ControlKey);
            foreach (Control l_ctrl in p_ctrls.Skip(1))
                DoubleClick(l_ctrl);
            Raise(Tabs, "OnKeyUp", new KeyEventArgs(Keys.ControlKey));
        }

        /// <summary>
        /// The bounds of the selected widgets, as the position handlers compute them.
        /// </summary>
        public Rectangle Bounds(params Control[] p_ctrls)
        {
            return p_ctrls.Select(c => c.Bounds).Aggregate(Rectangle.Union);
        }

        /// <summary>
        /// Archivo > Guardar past its dialog: the FileOk that the dialog raises for the file chosen.
        /// </summary>
        public string Save(string p_strPath)
        {
            FileDialog l_dialog = Get<FileDialog>("saveFileDialog1");
            l_dialog.FileName = p_strPath;
            Raise(l_dialog, "OnFileOk", new CancelEventArgs());
            return File.ReadAllText(p_strPath);
        }

        public void Open(string p_strPath)
        {
            FileDialog l_dialog = Get<FileDialog>("openFileDialog1");
            l_dialog.FileName = p_strPath;
            Raise(l_dialog, "OnFileOk", new CancelEventArgs());
            Application.DoEvents();
        }

        public void Dispose()
        {
            foreach (Form l_form in Application.OpenForms.OfType<newDocument>().ToList())
                l_form.Dispose();
            Form.Dispose();
        }
    }
}

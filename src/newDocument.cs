/*
 * A small dialog that asks for a label name, width and height and writes them straight into the
 * caller's own controls. The constructor keeps references to the caller's name box and two numeric
 * boxes and saves the old name. Typing mirrors the name at once, accept copies the name and size
 * back, and cancel restores the saved name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace rentaLio
{
    public class newDocument : Form
    {
        private NumericUpDown m_numWidth, m_numHeight;
        private TextBox m_txtbxName;
        private string m_strName;
        private Button newdocument_accept;
        private Button newdocument_cancel;
        private Label label1;
        private TextBox newdocument_name_txtbox;
        private Label label2;
        private Label label3;
        private NumericUpDown newdocument_width_num, newdocument_height_num;
        private IContainer components = null;

        public newDocument(NumericUpDown p_document_width_num, NumericUpDown p_document_height_num, TextBox p_document_name_txtbox)
        {
            m_txtbxName = p_document_name_txtbox;
            // Saved before any typing, so cancel can undo the live name updates.
            m_strName = p_document_name_txtbox.Text;
            m_numWidth = p_document_width_num;
            m_numHeight = p_document_height_num;
            InitializeComponent();
            newdocument_name_txtbox.Focus();
        }

        /// <summary>
        /// Width and height stay as they were, and the name typed here is taken back.
        /// </summary>
        private void Newdocument_cancel_Click(object sender, EventArgs e)
        {
            m_txtbxName.Text = m_strName;
            Close();
        }

        private void Newdocument_accept_Click(object sender, EventArgs e)
        {
            m_txtbxName.Text = newdocument_name_txtbox.Text;
            // Setting Value throws if the new size falls outside the caller's numeric range; the
            // defaults here are 57 by 45.
            m_numWidth.Value = newdocument_width_num.Value;
            m_numHeight.Value = newdocument_height_num.Value;

            Close();
        }

        /// <summary>
        /// Copies the name on every keystroke; cancel puts the caller's old name back.
        /// </summary>
        private void Newdocument_name_txtbox_TextChanged(object sender, EventArgs e)
        {
            m_txtbxName.Text = newdocument_name_txtbox.Text;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class disposes the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(newDocument));
            this.label1 = new Label();
            this.newdocument_name_txtbox = new TextBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.newdocument_width_num = new NumericUpDown();
            this.newdocument_height_num = new NumericUpDown();
            this.newdocument_cancel = new Button();
            this.newdocument_accept = new Button();
            ((ISupportInitialize)(this.newdocument_width_num)).BeginInit();
            ((ISupportInitialize)(this.newdocument_height_num)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(47, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Nombre:";
            // 
            // newdocument_name_txtbox
            // 
            this.newdocument_name_txtbox.Location = new Point(65, 15);
            this.newdocument_name_txtbox.Name = "newdocument_name_txtbox";
            this.newdocument_name_txtbox.Size = new Size(98, 20);
            this.newdocument_name_txtbox.TabIndex = 3;
            this.newdocument_name_txtbox.TextChanged += new EventHandler(this.Newdocument_name_txtbox_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(41, 59);
            this.label2.Name = "label2";
            this.label2.Size = new Size(41, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Ancho:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(54, 84);
            this.label3.Name = "label3";
            this.label3.Size = new Size(28, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Alto:";
            // 
            // newdocument_width_num
            // 
            this.newdocument_width_num.Location = new Point(88, 57);
            this.newdocument_width_num.Name = "newdocument_width_num";
            this.newdocument_width_num.Size = new Size(53, 20);
            this.newdocument_width_num.TabIndex = 6;
            this.newdocument_width_num.Value = new decimal(new int[] { 57, 0, 0, 0 });
            // 
            // newdocument_height_num
            // 
            this.newdocument_height_num.Location = new Point(88, 82);
            this.newdocument_height_num.Name = "newdocument_height_num";
            this.newdocument_height_num.Size = new Size(53, 20);
            this.newdocument_height_num.TabIndex = 7;
            this.newdocument_height_num.Value = new decimal(new int[] { 45, 0, 0, 0 });
            // 
            // newdocument_cancel
            // 
            this.newdocument_cancel.BackgroundImageLayout = ImageLayout.Zoom;
            this.newdocument_cancel.Image = ((Image)(resources.GetObject("newdocument_cancel.Image")));
            this.newdocument_cancel.Location = new Point(57, 123);
            this.newdocument_cancel.Name = "newdocument_cancel";
            this.newdocument_cancel.Size = new Size(68, 22);
            this.newdocument_cancel.TabIndex = 1;
            this.newdocument_cancel.UseVisualStyleBackColor = true;
            this.newdocument_cancel.Click += new EventHandler(this.Newdocument_cancel_Click);
            // 
            // newdocument_accept
            // 
            this.newdocument_accept.BackgroundImageLayout = ImageLayout.Stretch;
            this.newdocument_accept.Image = ((Image)(resources.GetObject("newdocument_accept.Image")));
            this.newdocument_accept.Location = new Point(132, 123);
            this.newdocument_accept.Name = "newdocument_accept";
            this.newdocument_accept.Size = new Size(68, 22);
            this.newdocument_accept.TabIndex = 0;
            this.newdocument_accept.UseVisualStyleBackColor = true;
            this.newdocument_accept.Click += new EventHandler(this.Newdocument_accept_Click);
            // 
            // newDocument
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(212, 148);
            this.Controls.Add(this.newdocument_height_num);
            this.Controls.Add(this.newdocument_width_num);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.newdocument_name_txtbox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.newdocument_cancel);
            this.Controls.Add(this.newdocument_accept);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "newDocument";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Nueva etiqueta";
            ((ISupportInitialize)(this.newdocument_width_num)).EndInit();
            ((ISupportInitialize)(this.newdocument_height_num)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace rentaLio
{
    public partial class rentaLio : Form
    {
        /// <summary>
        /// Decimal int arrays: {5,0,0,65536} is 0.5; the sign bit makes the id minimum -1.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rentaLio));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.archivoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.new_document = new System.Windows.Forms.ToolStripMenuItem();
            this.abrirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.guardarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salirToolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.salirToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.objetoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.añadirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.add_label = new System.Windows.Forms.ToolStripMenuItem();
            this.add_entry = new System.Windows.Forms.ToolStripMenuItem();
            this.cajeadoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.add_picture = new System.Windows.Forms.ToolStripMenuItem();
            this.selloToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.add_barcode = new System.Windows.Forms.ToolStripMenuItem();
            this.eliminarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.secciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.añadirHijoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eliminarToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.ctrlPannel_object_tab = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.widget_posBR_btn = new System.Windows.Forms.Button();
            this.widget_posR_btn = new System.Windows.Forms.Button();
            this.widget_posTR_btn = new System.Windows.Forms.Button();
            this.widget_posB_btn = new System.Windows.Forms.Button();
            this.widget_posC_btn = new System.Windows.Forms.Button();
            this.widget_posT_btn = new System.Windows.Forms.Button();
            this.widget_posBL_btn = new System.Windows.Forms.Button();
            this.widget_posL_btn = new System.Windows.Forms.Button();
            this.widget_posTL_btn = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.widget_fieldcond_cmbbox = new System.Windows.Forms.ComboBox();
            this.widget_valuecond_txtbox = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.widget_condition_cmbbox = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.widget_type_cmbbx = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.widget_text_txtbox = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.widget_codebar_cmbbx = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.widget_field_cmbbx = new System.Windows.Forms.ComboBox();
            this.widget_id_txtbox = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.widget_fontitalic_chkbtn = new System.Windows.Forms.CheckBox();
            this.widget_fontbold_chkbtn = new System.Windows.Forms.CheckBox();
            this.widget_font_cmbbox = new System.Windows.Forms.ComboBox();
            this.widget_fontsize_num = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.widget_alignright_chkbtn = new System.Windows.Forms.RadioButton();
            this.widget_aligncenter_chkbtn = new System.Windows.Forms.RadioButton();
            this.widget_alignleft_chkbtn = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.widget_linewidth_num = new System.Windows.Forms.NumericUpDown();
            this.widget_linewidth_lbl = new System.Windows.Forms.Label();
            this.widget_xposmm_lbl = new System.Windows.Forms.Label();
            this.widget_height_num = new System.Windows.Forms.NumericUpDown();
            this.widget_width_num = new System.Windows.Forms.NumericUpDown();
            this.widget_ypos_num = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.widget_xpos_num = new System.Windows.Forms.NumericUpDown();
            this.widget_orientation_cmbbox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.widget_width_lbl = new System.Windows.Forms.Label();
            this.widget_height_lbl = new System.Windows.Forms.Label();
            this.ctrlPannel_section_tab = new System.Windows.Forms.TabPage();
            this.section_type_cmbbox = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.section_fieldcond_cmbbox = new System.Windows.Forms.ComboBox();
            this.section_valuecond_txtbox = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.section_condition_cmbbox = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.section_name_txtbox = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.section_height_num = new System.Windows.Forms.NumericUpDown();
            this.section_width_num = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.section_ypos_num = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.section_xpos_num = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.ctrlPannel_document_tab = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.document_height_num = new System.Windows.Forms.NumericUpDown();
            this.document_width_num = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.document_orientation_cmbbox = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.document_name_txtbox = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.document_sections_tabs = new System.Windows.Forms.TabControl();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.shortcut_newdocument = new System.Windows.Forms.ToolStripButton();
            this.shortcut_open = new System.Windows.Forms.ToolStripButton();
            this.shortcut_save = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.shortcut_addsection = new System.Windows.Forms.ToolStripButton();
            this.shortcut_removesection = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.shortcut_addlabel = new System.Windows.Forms.ToolStripButton();
            this.shortcut_addentry = new System.Windows.Forms.ToolStripButton();
            this.shortcut_addbox = new System.Windows.Forms.ToolStripButton();
            this.shortcut_addpicture = new System.Windows.Forms.ToolStripButton();
            this.shortcut_addseal = new System.Windows.Forms.ToolStripButton();
            this.shortcut_addbarcode = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.ctrlPannel_object_tab.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.widget_id_txtbox)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.widget_fontsize_num)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.widget_linewidth_num)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widget_height_num)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widget_width_num)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widget_ypos_num)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.widget_xpos_num)).BeginInit();
            this.ctrlPannel_section_tab.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.section_height_num)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.section_width_num)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.section_ypos_num)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.section_xpos_num)).BeginInit();
            this.ctrlPannel_document_tab.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.document_height_num)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.document_width_num)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.archivoToolStripMenuItem,
            this.objetoToolStripMenuItem,
            this.secciónToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1072, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // archivoToolStripMenuItem
            // 
            this.archivoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.new_document,
            this.abrirToolStripMenuItem,
            this.guardarToolStripMenuItem,
            this.salirToolStripMenuItem,
            this.salirToolStripMenuItem1});
            this.archivoToolStripMenuItem.Name = "archivoToolStripMenuItem";
            this.archivoToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.archivoToolStripMenuItem.Text = "Archivo";
            // 
            // new_document
            // 
            this.new_document.Image = ((System.Drawing.Image)(resources.GetObject("new_document.Image")));
            this.new_document.Name = "new_document";
            this.new_document.Size = new System.Drawing.Size(116, 22);
            this.new_document.Text = "Nuevo";
            this.new_document.Click += new System.EventHandler(this.Newdocument_Click);
            // 
            // abrirToolStripMenuItem
            // 
            this.abrirToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("abrirToolStripMenuItem.Image")));
            this.abrirToolStripMenuItem.Name = "abrirToolStripMenuItem";
            this.abrirToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.abrirToolStripMenuItem.Text = "Abrir";
            this.abrirToolStripMenuItem.Click += new System.EventHandler(this.Shortcut_open_Click);
            // 
            // guardarToolStripMenuItem
            // 
            this.guardarToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("guardarToolStripMenuItem.Image")));
            this.guardarToolStripMenuItem.Name = "guardarToolStripMenuItem";
            this.guardarToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.guardarToolStripMenuItem.Text = "Guardar";
            this.guardarToolStripMenuItem.Click += new System.EventHandler(this.Shortcut_save_Click);
            // 
            // salirToolStripMenuItem
            // 
            this.salirToolStripMenuItem.Name = "salirToolStripMenuItem";
            this.salirToolStripMenuItem.Size = new System.Drawing.Size(113, 6);
            // 
            // salirToolStripMenuItem1
            // 
            this.salirToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("salirToolStripMenuItem1.Image")));
            this.salirToolStripMenuItem1.Name = "salirToolStripMenuItem1";
            this.salirToolStripMenuItem1.Size = new System.Drawing.Size(116, 22);
            this.salirToolStripMenuItem1.Text = "Salir";
            this.salirToolStripMenuItem1.Click += new System.EventHandler(this.SalirToolStripMenuItem1_Click);
            // 
            // objetoToolStripMenuItem
            // 
            this.objetoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.añadirToolStripMenuItem,
            this.eliminarToolStripMenuItem});
            this.objetoToolStripMenuItem.Name = "objetoToolStripMenuItem";
            this.objetoToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.objetoToolStripMenuItem.Text = "Objeto";
            // 
            // añadirToolStripMenuItem
            // 
            this.añadirToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.add_label,
            this.add_entry,
            this.cajeadoToolStripMenuItem,
            this.add_picture,
            this.selloToolStripMenuItem,
            this.add_barcode});
            this.añadirToolStripMenuItem.Name = "añadirToolStripMenuItem";
            this.añadirToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.añadirToolStripMenuItem.Text = "Añadir";
            // 
            // add_label
            // 
            this.add_label.Image = ((System.Drawing.Image)(resources.GetObject("add_label.Image")));
            this.add_label.Name = "add_label";
            this.add_label.Size = new System.Drawing.Size(164, 22);
            this.add_label.Text = "Label";
            this.add_label.Click += new System.EventHandler(this.Shortcut_addlabel_Click);
            // 
            // add_entry
            // 
            this.add_entry.Image = ((System.Drawing.Image)(resources.GetObject("add_entry.Image")));
            this.add_entry.Name = "add_entry";
            this.add_entry.Size = new System.Drawing.Size(164, 22);
            this.add_entry.Text = "Campo";
            this.add_entry.Click += new System.EventHandler(this.Shortcut_addentry_Click);
            // 
            // cajeadoToolStripMenuItem
            // 
            this.cajeadoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cajeadoToolStripMenuItem.Image")));
            this.cajeadoToolStripMenuItem.Name = "cajeadoToolStripMenuItem";
            this.cajeadoToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.cajeadoToolStripMenuItem.Text = "Cajeado";
            this.cajeadoToolStripMenuItem.Click += new System.EventHandler(this.Shortcut_addbox_Click);
            // 
            // add_picture
            // 
            this.add_picture.Image = ((System.Drawing.Image)(resources.GetObject("add_picture.Image")));
            this.add_picture.Name = "add_picture";
            this.add_picture.Size = new System.Drawing.Size(164, 22);
            this.add_picture.Text = "Imagen";
            this.add_picture.Click += new System.EventHandler(this.Shortcut_addpicture_Click);
            // 
            // selloToolStripMenuItem
            // 
            this.selloToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("selloToolStripMenuItem.Image")));
            this.selloToolStripMenuItem.Name = "selloToolStripMenuItem";
            this.selloToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.selloToolStripMenuItem.Text = "Sello";
            this.selloToolStripMenuItem.Click += new System.EventHandler(this.Shortcut_addseal_Click);
            // 
            // add_barcode
            // 
            this.add_barcode.Image = ((System.Drawing.Image)(resources.GetObject("add_barcode.Image")));
            this.add_barcode.Name = "add_barcode";
            this.add_barcode.Size = new System.Drawing.Size(164, 22);
            this.add_barcode.Text = "Código de barras";
            this.add_barcode.Click += new System.EventHandler(this.Shortcut_addbarcode_Click);
            // 
            // eliminarToolStripMenuItem
            // 
            this.eliminarToolStripMenuItem.Name = "eliminarToolStripMenuItem";
            this.eliminarToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.eliminarToolStripMenuItem.Text = "Eliminar";
            this.eliminarToolStripMenuItem.Click += new System.EventHandler(this.EliminarToolStripMenuItem_Click);
            // 
            // secciónToolStripMenuItem
            // 
            this.secciónToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.añadirHijoToolStripMenuItem,
            this.eliminarToolStripMenuItem2});
            this.secciónToolStripMenuItem.Name = "secciónToolStripMenuItem";
            this.secciónToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.secciónToolStripMenuItem.Text = "Diseño";
            // 
            // añadirHijoToolStripMenuItem
            // 
            this.añadirHijoToolStripMenuItem.Name = "añadirHijoToolStripMenuItem";
            this.añadirHijoToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.añadirHijoToolStripMenuItem.Text = "Añadir hijo";
            this.añadirHijoToolStripMenuItem.Click += new System.EventHandler(this.Shortcut_addsection_Click);
            // 
            // eliminarToolStripMenuItem2
            // 
            this.eliminarToolStripMenuItem2.Name = "eliminarToolStripMenuItem2";
            this.eliminarToolStripMenuItem2.Size = new System.Drawing.Size(132, 22);
            this.eliminarToolStripMenuItem2.Text = "Eliminar";
            this.eliminarToolStripMenuItem2.Click += new System.EventHandler(this.Shortcut_removesection_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 506);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1072, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.ctrlPannel_object_tab);
            this.tabControl1.Controls.Add(this.ctrlPannel_section_tab);
            this.tabControl1.Controls.Add(this.ctrlPannel_document_tab);
            this.tabControl1.Location = new System.Drawing.Point(851, 66);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(221, 437);
            this.tabControl1.TabIndex = 5;
            // 
            // ctrlPannel_object_tab
            // 
            this.ctrlPannel_object_tab.AutoScroll = true;
            this.ctrlPannel_object_tab.BackColor = System.Drawing.SystemColors.Control;
            this.ctrlPannel_object_tab.Controls.Add(this.groupBox9);
            this.ctrlPannel_object_tab.Controls.Add(this.groupBox8);
            this.ctrlPannel_object_tab.Controls.Add(this.groupBox7);
            this.ctrlPannel_object_tab.Controls.Add(this.groupBox3);
            this.ctrlPannel_object_tab.Controls.Add(this.groupBox2);
            this.ctrlPannel_object_tab.Controls.Add(this.groupBox1);
            this.ctrlPannel_object_tab.Location = new System.Drawing.Point(4, 22);
            this.ctrlPannel_object_tab.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.ctrlPannel_object_tab.Name = "ctrlPannel_object_tab";
            this.ctrlPannel_object_tab.Padding = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.ctrlPannel_object_tab.Size = new System.Drawing.Size(213, 411);
            this.ctrlPannel_object_tab.TabIndex = 0;
            this.ctrlPannel_object_tab.Text = "Objeto";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.widget_posBR_btn);
            this.groupBox9.Controls.Add(this.widget_posR_btn);
            this.groupBox9.Controls.Add(this.widget_posTR_btn);
            this.groupBox9.Controls.Add(this.widget_posB_btn);
            this.groupBox9.Controls.Add(this.widget_posC_btn);
            this.groupBox9.Controls.Add(this.widget_posT_btn);
            this.groupBox9.Controls.Add(this.widget_posBL_btn);
            this.groupBox9.Controls.Add(this.widget_posL_btn);
            this.groupBox9.Controls.Add(this.widget_posTL_btn);
            this.groupBox9.Location = new System.Drawing.Point(8, 194);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(185, 147);
            this.groupBox9.TabIndex = 12;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Posición";
            // 
            // widget_posBR_btn
            // 
            this.widget_posBR_btn.Enabled = false;
            this.widget_posBR_btn.Image = ((System.Drawing.Image)(resources.GetObject("widget_posBR_btn.Image")));
            this.widget_posBR_btn.Location = new System.Drawing.Point(130, 100);
            this.widget_posBR_btn.Name = "widget_posBR_btn";
            this.widget_posBR_btn.Size = new System.Drawing.Size(33, 33);
            this.widget_posBR_btn.TabIndex = 8;
            this.widget_posBR_btn.UseVisualStyleBackColor = true;
            this.widget_posBR_btn.Click += new System.EventHandler(this.Widget_posBR_btn_Click);
            // 
            // widget_posR_btn
            // 
            this.widget_posR_btn.Enabled = false;
            this.widget_posR_btn.Image = ((System.Drawing.Image)(resources.GetObject("widget_posR_btn.Image")));
            this.widget_posR_btn.Location = new System.Drawing.Point(130, 62);
            this.widget_posR_btn.Name = "widget_posR_btn";
            this.widget_posR_btn.Size = new System.Drawing.Size(33, 33);
            this.widget_posR_btn.TabIndex = 7;
            this.widget_posR_btn.UseVisualStyleBackColor = true;
            this.widget_posR_btn.Click += new System.EventHandler(this.Widget_posR_btn_Click);
            // 
            // widget_posTR_btn
            // 
            this.widget_posTR_btn.Enabled = false;
            this.widget_posTR_btn.Image = ((System.Drawing.Image)(resources.GetObject("widget_posTR_btn.Image")));
            this.widget_posTR_btn.Location = new System.Drawing.Point(130, 23);
            this.widget_posTR_btn.Name = "widget_posTR_btn";
            this.widget_posTR_btn.Size = new System.Drawing.Size(33, 33);
            this.widget_posTR_btn.TabIndex = 6;
            this.widget_posTR_btn.UseVisualStyleBackColor = true;
            this.widget_posTR_btn.Click += new System.EventHandler(this.Widget_posTR_btn_Click);
            // 
            // widget_posB_btn
            // 
            this.widget_posB_btn.Enabled = false;
            this.widget_posB_btn.Image = ((System.Drawing.Image)(resources.GetObject("widget_posB_btn.Image")));
            this.widget_posB_btn.Location = new System.Drawing.Point(75, 100);
            this.widget_posB_btn.Name = "widget_posB_btn";
            this.widget_posB_btn.Size = new System.Drawing.Size(33, 33);
            this.widget_posB_btn.TabIndex = 5;
            this.widget_posB_btn.UseVisualStyleBackColor = true;
            this.widget_posB_btn.Click += new System.EventHandler(this.Widget_posB_btn_Click);
            // 
            // widget_posC_btn
            // 
            this.widget_posC_btn.Enabled = false;
            this.widget_posC_btn.Location = new System.Drawing.Point(75, 62);
            this.widget_posC_btn.Name = "widget_posC_btn";
            this.widget_posC_btn.Size = new System.Drawing.Size(33, 33);
            this.widget_posC_btn.TabIndex = 4;
            this.widget_posC_btn.UseVisualStyleBackColor = true;
            this.widget_posC_btn.Click += new System.EventHandler(this.Widget_posC_btn_Click);
            // 
            // widget_posT_btn
            // 
            this.widget_posT_btn.Enabled = false;
            this.widget_posT_btn.Image = ((System.Drawing.Image)(resources.GetObject("widget_posT_btn.Image")));
            this.widget_posT_btn.Location = new System.Drawing.Point(75, 23);
            this.widget_posT_btn.Name = "widget_posT_btn";
            this.widget_posT_btn.Size = new System.Drawing.Size(33, 33);
            this.widget_posT_btn.TabIndex = 3;
            this.widget_posT_btn.UseVisualStyleBackColor = true;
            this.widget_posT_btn.Click += new System.EventHandler(this.Widget_posT_btn_Click);
            // 
            // widget_posBL_btn
            // 
            this.widget_posBL_btn.Enabled = false;
            this.widget_posBL_btn.Image = ((System.Drawing.Image)(resources.GetObject("widget_posBL_btn.Image")));
            this.widget_posBL_btn.Location = new System.Drawing.Point(16, 100);
            this.widget_posBL_btn.Name = "widget_posBL_btn";
            this.widget_posBL_btn.Size = new System.Drawing.Size(33, 33);
            this.widget_posBL_btn.TabIndex = 2;
            this.widget_posBL_btn.UseVisualStyleBackColor = true;
            this.widget_posBL_btn.Click += new System.EventHandler(this.Widget_posBL_btn_Click);
            // 
            // widget_posL_btn
            // 
            this.widget_posL_btn.Enabled = false;
            this.widget_posL_btn.Image = ((System.Drawing.Image)(resources.GetObject("widget_posL_btn.Image")));
            this.widget_posL_btn.Location = new System.Drawing.Point(16, 62);
            this.widget_posL_btn.Name = "widget_posL_btn";
            this.widget_posL_btn.Size = new System.Drawing.Size(33, 33);
            this.widget_posL_btn.TabIndex = 1;
            this.widget_posL_btn.UseVisualStyleBackColor = true;
            this.widget_posL_btn.Click += new System.EventHandler(this.Widget_posL_btn_Click);
            // 
            // widget_posTL_btn
            // 
            this.widget_posTL_btn.Enabled = false;
            this.widget_posTL_btn.Image = ((System.Drawing.Image)(resources.GetObject("widget_posTL_btn.Image")));
            this.widget_posTL_btn.Location = new System.Drawing.Point(16, 23);
            this.widget_posTL_btn.Name = "widget_posTL_btn";
            this.widget_posTL_btn.Size = new System.Drawing.Size(33, 33);
            this.widget_posTL_btn.TabIndex = 0;
            this.widget_posTL_btn.UseVisualStyleBackColor = true;
            this.widget_posTL_btn.Click += new System.EventHandler(this.Widget_posTL_btn_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.widget_fieldcond_cmbbox);
            this.groupBox8.Controls.Add(this.widget_valuecond_txtbox);
            this.groupBox8.Controls.Add(this.label22);
            this.groupBox8.Controls.Add(this.widget_condition_cmbbox);
            this.groupBox8.Controls.Add(this.label23);
            this.groupBox8.Location = new System.Drawing.Point(8, 709);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(185, 100);
            this.groupBox8.TabIndex = 11;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Condición";
            // 
            // widget_fieldcond_cmbbox
            // 
            this.widget_fieldcond_cmbbox.Enabled = false;
            this.widget_fieldcond_cmbbox.FormattingEnabled = true;
            this.widget_fieldcond_cmbbox.Location = new System.Drawing.Point(71, 19);
            this.widget_fieldcond_cmbbox.Name = "widget_fieldcond_cmbbox";
            this.widget_fieldcond_cmbbox.Size = new System.Drawing.Size(108, 21);
            this.widget_fieldcond_cmbbox.TabIndex = 25;
            this.widget_fieldcond_cmbbox.SelectedIndexChanged += new System.EventHandler(this.Widget_fieldcond_cmbbox_SelectedIndexChanged);
            // 
            // widget_valuecond_txtbox
            // 
            this.widget_valuecond_txtbox.Enabled = false;
            this.widget_valuecond_txtbox.Location = new System.Drawing.Point(49, 72);
            this.widget_valuecond_txtbox.Name = "widget_valuecond_txtbox";
            this.widget_valuecond_txtbox.Size = new System.Drawing.Size(130, 20);
            this.widget_valuecond_txtbox.TabIndex = 29;
            this.widget_valuecond_txtbox.TextChanged += new System.EventHandler(this.Widget_valuecond_txtbox_TextChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(9, 75);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(34, 13);
            this.label22.TabIndex = 28;
            this.label22.Text = "Valor:";
            // 
            // widget_condition_cmbbox
            // 
            this.widget_condition_cmbbox.Enabled = false;
            this.widget_condition_cmbbox.FormattingEnabled = true;
            this.widget_condition_cmbbox.Location = new System.Drawing.Point(70, 45);
            this.widget_condition_cmbbox.Name = "widget_condition_cmbbox";
            this.widget_condition_cmbbox.Size = new System.Drawing.Size(109, 21);
            this.widget_condition_cmbbox.TabIndex = 27;
            this.widget_condition_cmbbox.SelectedIndexChanged += new System.EventHandler(this.Widget_condition_cmbbox_SelectedIndexChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(22, 22);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(40, 13);
            this.label23.TabIndex = 26;
            this.label23.Text = "Campo";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.widget_type_cmbbx);
            this.groupBox7.Controls.Add(this.label21);
            this.groupBox7.Controls.Add(this.widget_text_txtbox);
            this.groupBox7.Controls.Add(this.label20);
            this.groupBox7.Controls.Add(this.widget_codebar_cmbbx);
            this.groupBox7.Controls.Add(this.label19);
            this.groupBox7.Controls.Add(this.widget_field_cmbbx);
            this.groupBox7.Controls.Add(this.widget_id_txtbox);
            this.groupBox7.Controls.Add(this.label16);
            this.groupBox7.Controls.Add(this.label17);
            this.groupBox7.Location = new System.Drawing.Point(8, 516);
            this.groupBox7.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Padding = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.groupBox7.Size = new System.Drawing.Size(185, 183);
            this.groupBox7.TabIndex = 10;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Propiedades";
            // 
            // widget_type_cmbbx
            // 
            this.widget_type_cmbbx.Enabled = false;
            this.widget_type_cmbbx.FormattingEnabled = true;
            this.widget_type_cmbbx.Items.AddRange(new object[] {
            "Logo",
            "Sello",
            "Código de barras",
            "Cajeado"});
            this.widget_type_cmbbx.Location = new System.Drawing.Point(52, 105);
            this.widget_type_cmbbx.Name = "widget_type_cmbbx";
            this.widget_type_cmbbx.Size = new System.Drawing.Size(104, 21);
            this.widget_type_cmbbx.TabIndex = 23;
            this.widget_type_cmbbx.Text = "Logo";
            this.widget_type_cmbbx.SelectedIndexChanged += new System.EventHandler(this.Widget_type_cmbbx_SelectedIndexChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(15, 108);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(31, 13);
            this.label21.TabIndex = 22;
            this.label21.Text = "Tipo:";
            // 
            // widget_text_txtbox
            // 
            this.widget_text_txtbox.Enabled = false;
            this.widget_text_txtbox.Location = new System.Drawing.Point(52, 20);
            this.widget_text_txtbox.Name = "widget_text_txtbox";
            this.widget_text_txtbox.Size = new System.Drawing.Size(116, 20);
            this.widget_text_txtbox.TabIndex = 21;
            this.widget_text_txtbox.TextChanged += new System.EventHandler(this.Widget_text_txtbox_TextChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(11, 23);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(34, 13);
            this.label20.TabIndex = 20;
            this.label20.Text = "Texto";
            // 
            // widget_codebar_cmbbx
            // 
            this.widget_codebar_cmbbx.Enabled = false;
            this.widget_codebar_cmbbx.FormattingEnabled = true;
            this.widget_codebar_cmbbx.Items.AddRange(new object[] {
            "ean8",
            "ean13",
            "ean14",
            "code39",
            "code128"});
            this.widget_codebar_cmbbx.Location = new System.Drawing.Point(52, 152);
            this.widget_codebar_cmbbx.Name = "widget_codebar_cmbbx";
            this.widget_codebar_cmbbx.Size = new System.Drawing.Size(104, 21);
            this.widget_codebar_cmbbx.TabIndex = 8;
            this.widget_codebar_cmbbx.Text = "ean8";
            this.widget_codebar_cmbbx.SelectedIndexChanged += new System.EventHandler(this.Widget_codebar_cmbbx_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(9, 136);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(90, 13);
            this.label19.TabIndex = 7;
            this.label19.Text = "Código de barras:";
            // 
            // widget_field_cmbbx
            // 
            this.widget_field_cmbbx.Enabled = false;
            this.widget_field_cmbbx.FormattingEnabled = true;
            this.widget_field_cmbbx.Location = new System.Drawing.Point(52, 74);
            this.widget_field_cmbbx.Name = "widget_field_cmbbx";
            this.widget_field_cmbbx.Size = new System.Drawing.Size(104, 21);
            this.widget_field_cmbbx.TabIndex = 6;
            this.widget_field_cmbbx.SelectedIndexChanged += new System.EventHandler(this.Widget_field_cmbbx_SelectedIndexChanged);
            // 
            // widget_id_txtbox
            // 
            this.widget_id_txtbox.Enabled = false;
            this.widget_id_txtbox.Location = new System.Drawing.Point(52, 46);
            this.widget_id_txtbox.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.widget_id_txtbox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.widget_id_txtbox.Name = "widget_id_txtbox";
            this.widget_id_txtbox.Size = new System.Drawing.Size(56, 20);
            this.widget_id_txtbox.TabIndex = 5;
            this.widget_id_txtbox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.widget_id_txtbox.ValueChanged += new System.EventHandler(this.Widget_id_txtbox_ValueChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(29, 48);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(19, 13);
            this.label16.TabIndex = 2;
            this.label16.Text = "Id:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(5, 77);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(43, 13);
            this.label17.TabIndex = 1;
            this.label17.Text = "Campo:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.widget_fontitalic_chkbtn);
            this.groupBox3.Controls.Add(this.widget_fontbold_chkbtn);
            this.groupBox3.Controls.Add(this.widget_font_cmbbox);
            this.groupBox3.Controls.Add(this.widget_fontsize_num);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Location = new System.Drawing.Point(8, 401);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(185, 109);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Estilo:";
            // 
            // widget_fontitalic_chkbtn
            // 
            this.widget_fontitalic_chkbtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.widget_fontitalic_chkbtn.AutoSize = true;
            this.widget_fontitalic_chkbtn.Enabled = false;
            this.widget_fontitalic_chkbtn.Image = ((System.Drawing.Image)(resources.GetObject("widget_fontitalic_chkbtn.Image")));
            this.widget_fontitalic_chkbtn.Location = new System.Drawing.Point(117, 67);
            this.widget_fontitalic_chkbtn.Name = "widget_fontitalic_chkbtn";
            this.widget_fontitalic_chkbtn.Size = new System.Drawing.Size(31, 31);
            this.widget_fontitalic_chkbtn.TabIndex = 5;
            this.widget_fontitalic_chkbtn.UseVisualStyleBackColor = true;
            this.widget_fontitalic_chkbtn.CheckedChanged += new System.EventHandler(this.Widget_fontitalic_chkbtn_CheckedChanged);
            this.widget_fontitalic_chkbtn.Click += new System.EventHandler(this.Widget_fontitalic_chkbtn_Clicked);
            // 
            // widget_fontbold_chkbtn
            // 
            this.widget_fontbold_chkbtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.widget_fontbold_chkbtn.AutoSize = true;
            this.widget_fontbold_chkbtn.Enabled = false;
            this.widget_fontbold_chkbtn.Image = ((System.Drawing.Image)(resources.GetObject("widget_fontbold_chkbtn.Image")));
            this.widget_fontbold_chkbtn.Location = new System.Drawing.Point(52, 68);
            this.widget_fontbold_chkbtn.Name = "widget_fontbold_chkbtn";
            this.widget_fontbold_chkbtn.Size = new System.Drawing.Size(30, 30);
            this.widget_fontbold_chkbtn.TabIndex = 4;
            this.widget_fontbold_chkbtn.UseVisualStyleBackColor = true;
            this.widget_fontbold_chkbtn.Click += new System.EventHandler(this.Widget_fontbold_chkbtn_Clicked);
            // 
            // widget_font_cmbbox
            // 
            this.widget_font_cmbbox.Enabled = false;
            this.widget_font_cmbbox.FormattingEnabled = true;
            this.widget_font_cmbbox.Items.AddRange(new object[] {
            "Piboto",
            "Piboto Lt",
            "Piboto Condensed",
            "DejaVu Sans",
            "DejaVu Sans Mono",
            "DejaVu Sans Condensed",
            "DejaVu Serif",
            "Free Sans",
            "Free Mono",
            "Liberation Mono",
            "Liberation Sans",
            "Liberation Serif",
            "Arial",
            "Arial Bold"});
            this.widget_font_cmbbox.Location = new System.Drawing.Point(64, 18);
            this.widget_font_cmbbox.Name = "widget_font_cmbbox";
            this.widget_font_cmbbox.Size = new System.Drawing.Size(104, 21);
            this.widget_font_cmbbox.TabIndex = 6;
            this.widget_font_cmbbox.SelectedIndexChanged += new System.EventHandler(this.Widget_font_cmbbox_SelectedIndexChanged);
            // 
            // widget_fontsize_num
            // 
            this.widget_fontsize_num.Enabled = false;
            this.widget_fontsize_num.Location = new System.Drawing.Point(64, 41);
            this.widget_fontsize_num.Minimum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.widget_fontsize_num.Name = "widget_fontsize_num";
            this.widget_fontsize_num.Size = new System.Drawing.Size(56, 20);
            this.widget_fontsize_num.TabIndex = 5;
            this.widget_fontsize_num.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.widget_fontsize_num.ValueChanged += new System.EventHandler(this.Widget_fontsize_num_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Tamaño:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Fuente:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.widget_alignright_chkbtn);
            this.groupBox2.Controls.Add(this.widget_aligncenter_chkbtn);
            this.groupBox2.Controls.Add(this.widget_alignleft_chkbtn);
            this.groupBox2.Location = new System.Drawing.Point(8, 347);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(185, 54);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Alineación:";
            // 
            // widget_alignright_chkbtn
            // 
            this.widget_alignright_chkbtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.widget_alignright_chkbtn.Enabled = false;
            this.widget_alignright_chkbtn.Image = ((System.Drawing.Image)(resources.GetObject("widget_alignright_chkbtn.Image")));
            this.widget_alignright_chkbtn.Location = new System.Drawing.Point(130, 19);
            this.widget_alignright_chkbtn.Name = "widget_alignright_chkbtn";
            this.widget_alignright_chkbtn.Size = new System.Drawing.Size(49, 29);
            this.widget_alignright_chkbtn.TabIndex = 3;
            this.widget_alignright_chkbtn.UseVisualStyleBackColor = false;
            this.widget_alignright_chkbtn.CheckedChanged += new System.EventHandler(this.Widget_align_chkbtn_CheckedChanged);
            // 
            // widget_aligncenter_chkbtn
            // 
            this.widget_aligncenter_chkbtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.widget_aligncenter_chkbtn.Enabled = false;
            this.widget_aligncenter_chkbtn.Image = ((System.Drawing.Image)(resources.GetObject("widget_aligncenter_chkbtn.Image")));
            this.widget_aligncenter_chkbtn.Location = new System.Drawing.Point(68, 19);
            this.widget_aligncenter_chkbtn.Name = "widget_aligncenter_chkbtn";
            this.widget_aligncenter_chkbtn.Size = new System.Drawing.Size(40, 29);
            this.widget_aligncenter_chkbtn.TabIndex = 2;
            this.widget_aligncenter_chkbtn.UseVisualStyleBackColor = false;
            this.widget_aligncenter_chkbtn.CheckedChanged += new System.EventHandler(this.Widget_align_chkbtn_CheckedChanged);
            // 
            // widget_alignleft_chkbtn
            // 
            this.widget_alignleft_chkbtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.widget_alignleft_chkbtn.Checked = true;
            this.widget_alignleft_chkbtn.Enabled = false;
            this.widget_alignleft_chkbtn.Image = ((System.Drawing.Image)(resources.GetObject("widget_alignleft_chkbtn.Image")));
            this.widget_alignleft_chkbtn.Location = new System.Drawing.Point(8, 19);
            this.widget_alignleft_chkbtn.Name = "widget_alignleft_chkbtn";
            this.widget_alignleft_chkbtn.Size = new System.Drawing.Size(40, 29);
            this.widget_alignleft_chkbtn.TabIndex = 1;
            this.widget_alignleft_chkbtn.TabStop = true;
            this.widget_alignleft_chkbtn.UseVisualStyleBackColor = false;
            this.widget_alignleft_chkbtn.CheckedChanged += new System.EventHandler(this.Widget_align_chkbtn_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.widget_linewidth_num);
            this.groupBox1.Controls.Add(this.widget_linewidth_lbl);
            this.groupBox1.Controls.Add(this.widget_xposmm_lbl);
            this.groupBox1.Controls.Add(this.widget_height_num);
            this.groupBox1.Controls.Add(this.widget_width_num);
            this.groupBox1.Controls.Add(this.widget_ypos_num);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.widget_xpos_num);
            this.groupBox1.Controls.Add(this.widget_orientation_cmbbox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.widget_width_lbl);
            this.groupBox1.Controls.Add(this.widget_height_lbl);
            this.groupBox1.Location = new System.Drawing.Point(7, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(186, 182);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Geometría:";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(115, 33);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(23, 13);
            this.label27.TabIndex = 28;
            this.label27.Text = "mm";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(115, 55);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(23, 13);
            this.label26.TabIndex = 27;
            this.label26.Text = "mm";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(115, 105);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(23, 13);
            this.label25.TabIndex = 26;
            this.label25.Text = "mm";
            // 
            // widget_linewidth_num
            // 
            this.widget_linewidth_num.Enabled = false;
            this.widget_linewidth_num.Location = new System.Drawing.Point(92, 124);
            this.widget_linewidth_num.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.widget_linewidth_num.Name = "widget_linewidth_num";
            this.widget_linewidth_num.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.widget_linewidth_num.Size = new System.Drawing.Size(56, 20);
            this.widget_linewidth_num.TabIndex = 25;
            this.widget_linewidth_num.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.widget_linewidth_num.ValueChanged += new System.EventHandler(this.Widget_linewidth_num_ValueChanged);
            // 
            // widget_linewidth_lbl
            // 
            this.widget_linewidth_lbl.AutoSize = true;
            this.widget_linewidth_lbl.Location = new System.Drawing.Point(6, 126);
            this.widget_linewidth_lbl.Name = "widget_linewidth_lbl";
            this.widget_linewidth_lbl.Size = new System.Drawing.Size(81, 13);
            this.widget_linewidth_lbl.TabIndex = 24;
            this.widget_linewidth_lbl.Text = "Ancho de linea:";
            // 
            // widget_xposmm_lbl
            // 
            this.widget_xposmm_lbl.AutoSize = true;
            this.widget_xposmm_lbl.Location = new System.Drawing.Point(115, 83);
            this.widget_xposmm_lbl.Name = "widget_xposmm_lbl";
            this.widget_xposmm_lbl.Size = new System.Drawing.Size(23, 13);
            this.widget_xposmm_lbl.TabIndex = 22;
            this.widget_xposmm_lbl.Text = "mm";
            // 
            // widget_height_num
            // 
            this.widget_height_num.DecimalPlaces = 1;
            this.widget_height_num.Enabled = false;
            this.widget_height_num.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.widget_height_num.Location = new System.Drawing.Point(53, 48);
            this.widget_height_num.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.widget_height_num.Name = "widget_height_num";
            this.widget_height_num.Size = new System.Drawing.Size(56, 20);
            this.widget_height_num.TabIndex = 20;
            this.widget_height_num.ValueChanged += new System.EventHandler(this.Widget_sizeHeight_num_ValueChanged);
            // 
            // widget_width_num
            // 
            this.widget_width_num.DecimalPlaces = 1;
            this.widget_width_num.Enabled = false;
            this.widget_width_num.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.widget_width_num.Location = new System.Drawing.Point(53, 26);
            this.widget_width_num.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.widget_width_num.Name = "widget_width_num";
            this.widget_width_num.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.widget_width_num.Size = new System.Drawing.Size(56, 20);
            this.widget_width_num.TabIndex = 21;
            this.widget_width_num.ValueChanged += new System.EventHandler(this.Widget_sizeWidth_num_ValueChanged);
            // 
            // widget_ypos_num
            // 
            this.widget_ypos_num.DecimalPlaces = 1;
            this.widget_ypos_num.Enabled = false;
            this.widget_ypos_num.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.widget_ypos_num.Location = new System.Drawing.Point(53, 98);
            this.widget_ypos_num.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.widget_ypos_num.Name = "widget_ypos_num";
            this.widget_ypos_num.Size = new System.Drawing.Size(56, 20);
            this.widget_ypos_num.TabIndex = 4;
            this.widget_ypos_num.ValueChanged += new System.EventHandler(this.Widget_posY_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(10, 153);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Orientación:";
            // 
            // widget_xpos_num
            // 
            this.widget_xpos_num.DecimalPlaces = 1;
            this.widget_xpos_num.Enabled = false;
            this.widget_xpos_num.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.widget_xpos_num.Location = new System.Drawing.Point(53, 76);
            this.widget_xpos_num.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.widget_xpos_num.Name = "widget_xpos_num";
            this.widget_xpos_num.Size = new System.Drawing.Size(56, 20);
            this.widget_xpos_num.TabIndex = 9;
            this.widget_xpos_num.ValueChanged += new System.EventHandler(this.Widget_posX_ValueChanged);
            // 
            // widget_orientation_cmbbox
            // 
            this.widget_orientation_cmbbox.Enabled = false;
            this.widget_orientation_cmbbox.FormattingEnabled = true;
            this.widget_orientation_cmbbox.Items.AddRange(new object[] {
            "Horizontal",
            "Vertical"});
            this.widget_orientation_cmbbox.Location = new System.Drawing.Point(80, 150);
            this.widget_orientation_cmbbox.Name = "widget_orientation_cmbbox";
            this.widget_orientation_cmbbox.Size = new System.Drawing.Size(100, 21);
            this.widget_orientation_cmbbox.TabIndex = 6;
            this.widget_orientation_cmbbox.SelectedIndexChanged += new System.EventHandler(this.Widget_orientation_cmbbox_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "X:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Y:";
            // 
            // widget_width_lbl
            // 
            this.widget_width_lbl.AutoSize = true;
            this.widget_width_lbl.Location = new System.Drawing.Point(6, 28);
            this.widget_width_lbl.Name = "widget_width_lbl";
            this.widget_width_lbl.Size = new System.Drawing.Size(41, 13);
            this.widget_width_lbl.TabIndex = 0;
            this.widget_width_lbl.Text = "Ancho:";
            // 
            // widget_height_lbl
            // 
            this.widget_height_lbl.AutoSize = true;
            this.widget_height_lbl.Location = new System.Drawing.Point(19, 50);
            this.widget_height_lbl.Name = "widget_height_lbl";
            this.widget_height_lbl.Size = new System.Drawing.Size(28, 13);
            this.widget_height_lbl.TabIndex = 1;
            this.widget_height_lbl.Text = "Alto:";
            // 
            // ctrlPannel_section_tab
            // 
            this.ctrlPannel_section_tab.BackColor = System.Drawing.SystemColors.Control;
            this.ctrlPannel_section_tab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ctrlPannel_section_tab.Controls.Add(this.section_type_cmbbox);
            this.ctrlPannel_section_tab.Controls.Add(this.label24);
            this.ctrlPannel_section_tab.Controls.Add(this.groupBox5);
            this.ctrlPannel_section_tab.Controls.Add(this.section_name_txtbox);
            this.ctrlPannel_section_tab.Controls.Add(this.groupBox4);
            this.ctrlPannel_section_tab.Controls.Add(this.label10);
            this.ctrlPannel_section_tab.Location = new System.Drawing.Point(4, 22);
            this.ctrlPannel_section_tab.Name = "ctrlPannel_section_tab";
            this.ctrlPannel_section_tab.Padding = new System.Windows.Forms.Padding(3);
            this.ctrlPannel_section_tab.Size = new System.Drawing.Size(213, 411);
            this.ctrlPannel_section_tab.TabIndex = 1;
            this.ctrlPannel_section_tab.Text = "Diseño";
            // 
            // section_type_cmbbox
            // 
            this.section_type_cmbbox.FormattingEnabled = true;
            this.section_type_cmbbox.Items.AddRange(new object[] {
            " ",
            "WEIGHT",
            "RESUME"});
            this.section_type_cmbbox.Location = new System.Drawing.Point(65, 44);
            this.section_type_cmbbox.Name = "section_type_cmbbox";
            this.section_type_cmbbox.Size = new System.Drawing.Size(108, 21);
            this.section_type_cmbbox.TabIndex = 24;
            this.section_type_cmbbox.SelectedIndexChanged += new System.EventHandler(this.Section_type_cmbbox_SelectedIndexChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(28, 46);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(31, 13);
            this.label24.TabIndex = 22;
            this.label24.Text = "Tipo:";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.section_fieldcond_cmbbox);
            this.groupBox5.Controls.Add(this.section_valuecond_txtbox);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.section_condition_cmbbox);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Location = new System.Drawing.Point(6, 203);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(185, 106);
            this.groupBox5.TabIndex = 21;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Condición:";
            // 
            // section_fieldcond_cmbbox
            // 
            this.section_fieldcond_cmbbox.Enabled = false;
            this.section_fieldcond_cmbbox.FormattingEnabled = true;
            this.section_fieldcond_cmbbox.Location = new System.Drawing.Point(71, 19);
            this.section_fieldcond_cmbbox.Name = "section_fieldcond_cmbbox";
            this.section_fieldcond_cmbbox.Size = new System.Drawing.Size(108, 21);
            this.section_fieldcond_cmbbox.TabIndex = 6;
            this.section_fieldcond_cmbbox.SelectedIndexChanged += new System.EventHandler(this.Section_fieldcond_cmbbox_SelectedIndexChanged);
            this.section_fieldcond_cmbbox.Enter += new System.EventHandler(this.Section_cmbbox_Enter);
            this.section_fieldcond_cmbbox.Leave += new System.EventHandler(this.Section_cmbbox_Leave);
            // 
            // section_valuecond_txtbox
            // 
            this.section_valuecond_txtbox.Enabled = false;
            this.section_valuecond_txtbox.Location = new System.Drawing.Point(49, 72);
            this.section_valuecond_txtbox.Name = "section_valuecond_txtbox";
            this.section_valuecond_txtbox.Size = new System.Drawing.Size(130, 20);
            this.section_valuecond_txtbox.TabIndex = 24;
            this.section_valuecond_txtbox.TextChanged += new System.EventHandler(this.Section_valuecond_txtbox_TextChanged);
            this.section_valuecond_txtbox.Enter += new System.EventHandler(this.Section_cmbbox_Enter);
            this.section_valuecond_txtbox.Leave += new System.EventHandler(this.Section_cmbbox_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(9, 75);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(34, 13);
            this.label12.TabIndex = 23;
            this.label12.Text = "Valor:";
            // 
            // section_condition_cmbbox
            // 
            this.section_condition_cmbbox.Enabled = false;
            this.section_condition_cmbbox.FormattingEnabled = true;
            this.section_condition_cmbbox.Location = new System.Drawing.Point(70, 45);
            this.section_condition_cmbbox.Name = "section_condition_cmbbox";
            this.section_condition_cmbbox.Size = new System.Drawing.Size(109, 21);
            this.section_condition_cmbbox.TabIndex = 22;
            this.section_condition_cmbbox.SelectedIndexChanged += new System.EventHandler(this.Section_condition_cmbbox_SelectedIndexChanged);
            this.section_condition_cmbbox.Enter += new System.EventHandler(this.Section_cmbbox_Enter);
            this.section_condition_cmbbox.Leave += new System.EventHandler(this.Section_cmbbox_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(22, 22);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(43, 13);
            this.label11.TabIndex = 20;
            this.label11.Text = "Campo:";
            // 
            // section_name_txtbox
            // 
            this.section_name_txtbox.Enabled = false;
            this.section_name_txtbox.Location = new System.Drawing.Point(62, 15);
            this.section_name_txtbox.Name = "section_name_txtbox";
            this.section_name_txtbox.Size = new System.Drawing.Size(130, 20);
            this.section_name_txtbox.TabIndex = 19;
            this.section_name_txtbox.TextChanged += new System.EventHandler(this.Section_name_txtbox_TextChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label31);
            this.groupBox4.Controls.Add(this.label30);
            this.groupBox4.Controls.Add(this.label29);
            this.groupBox4.Controls.Add(this.label28);
            this.groupBox4.Controls.Add(this.section_height_num);
            this.groupBox4.Controls.Add(this.section_width_num);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.section_ypos_num);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.section_xpos_num);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Location = new System.Drawing.Point(6, 74);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(186, 119);
            this.groupBox4.TabIndex = 20;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Geometría:";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(118, 99);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(23, 13);
            this.label31.TabIndex = 26;
            this.label31.Text = "mm";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(118, 77);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(23, 13);
            this.label30.TabIndex = 25;
            this.label30.Text = "mm";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(118, 49);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(23, 13);
            this.label29.TabIndex = 24;
            this.label29.Text = "mm";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(118, 27);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(23, 13);
            this.label28.TabIndex = 23;
            this.label28.Text = "mm";
            // 
            // section_height_num
            // 
            this.section_height_num.Enabled = false;
            this.section_height_num.Location = new System.Drawing.Point(56, 42);
            this.section_height_num.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.section_height_num.Name = "section_height_num";
            this.section_height_num.Size = new System.Drawing.Size(56, 20);
            this.section_height_num.TabIndex = 18;
            this.section_height_num.ValueChanged += new System.EventHandler(this.Section_height_num_ValueChanged);
            // 
            // section_width_num
            // 
            this.section_width_num.Enabled = false;
            this.section_width_num.Location = new System.Drawing.Point(56, 20);
            this.section_width_num.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.section_width_num.Name = "section_width_num";
            this.section_width_num.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.section_width_num.Size = new System.Drawing.Size(56, 20);
            this.section_width_num.TabIndex = 19;
            this.section_width_num.ValueChanged += new System.EventHandler(this.Section_width_num_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(22, 44);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(28, 13);
            this.label9.TabIndex = 11;
            this.label9.Text = "Alto:";
            // 
            // section_ypos_num
            // 
            this.section_ypos_num.DecimalPlaces = 1;
            this.section_ypos_num.Enabled = false;
            this.section_ypos_num.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.section_ypos_num.Location = new System.Drawing.Point(56, 92);
            this.section_ypos_num.Name = "section_ypos_num";
            this.section_ypos_num.Size = new System.Drawing.Size(56, 20);
            this.section_ypos_num.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "Ancho:";
            // 
            // section_xpos_num
            // 
            this.section_xpos_num.DecimalPlaces = 1;
            this.section_xpos_num.Enabled = false;
            this.section_xpos_num.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.section_xpos_num.Location = new System.Drawing.Point(56, 70);
            this.section_xpos_num.Name = "section_xpos_num";
            this.section_xpos_num.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.section_xpos_num.Size = new System.Drawing.Size(56, 20);
            this.section_xpos_num.TabIndex = 17;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(34, 72);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "X:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(34, 94);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "Y:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 18);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 13);
            this.label10.TabIndex = 18;
            this.label10.Text = "Nombre:";
            // 
            // ctrlPannel_document_tab
            // 
            this.ctrlPannel_document_tab.BackColor = System.Drawing.SystemColors.Control;
            this.ctrlPannel_document_tab.Controls.Add(this.groupBox6);
            this.ctrlPannel_document_tab.Controls.Add(this.document_name_txtbox);
            this.ctrlPannel_document_tab.Controls.Add(this.label13);
            this.ctrlPannel_document_tab.Location = new System.Drawing.Point(4, 22);
            this.ctrlPannel_document_tab.Name = "ctrlPannel_document_tab";
            this.ctrlPannel_document_tab.Size = new System.Drawing.Size(213, 411);
            this.ctrlPannel_document_tab.TabIndex = 2;
            this.ctrlPannel_document_tab.Text = "Documento";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label33);
            this.groupBox6.Controls.Add(this.label32);
            this.groupBox6.Controls.Add(this.document_height_num);
            this.groupBox6.Controls.Add(this.document_width_num);
            this.groupBox6.Controls.Add(this.label18);
            this.groupBox6.Controls.Add(this.document_orientation_cmbbox);
            this.groupBox6.Controls.Add(this.label14);
            this.groupBox6.Controls.Add(this.label15);
            this.groupBox6.Location = new System.Drawing.Point(6, 41);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(186, 102);
            this.groupBox6.TabIndex = 22;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Geometría:";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(118, 45);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(23, 13);
            this.label33.TabIndex = 24;
            this.label33.Text = "mm";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(118, 23);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(23, 13);
            this.label32.TabIndex = 23;
            this.label32.Text = "mm";
            // 
            // document_height_num
            // 
            this.document_height_num.Location = new System.Drawing.Point(56, 38);
            this.document_height_num.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.document_height_num.Name = "document_height_num";
            this.document_height_num.Size = new System.Drawing.Size(56, 20);
            this.document_height_num.TabIndex = 20;
            this.document_height_num.ValueChanged += new System.EventHandler(this.Document_height_num_ValueChanged);
            // 
            // document_width_num
            // 
            this.document_width_num.Location = new System.Drawing.Point(56, 16);
            this.document_width_num.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.document_width_num.Name = "document_width_num";
            this.document_width_num.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.document_width_num.Size = new System.Drawing.Size(56, 20);
            this.document_width_num.TabIndex = 21;
            this.document_width_num.ValueChanged += new System.EventHandler(this.Document_width_num_ValueChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 71);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(64, 13);
            this.label18.TabIndex = 18;
            this.label18.Text = "Orientación:";
            // 
            // document_orientation_cmbbox
            // 
            this.document_orientation_cmbbox.FormattingEnabled = true;
            this.document_orientation_cmbbox.Items.AddRange(new object[] {
            "Vertical",
            "Horizontal"});
            this.document_orientation_cmbbox.Location = new System.Drawing.Point(80, 68);
            this.document_orientation_cmbbox.Name = "document_orientation_cmbbox";
            this.document_orientation_cmbbox.Size = new System.Drawing.Size(100, 21);
            this.document_orientation_cmbbox.TabIndex = 19;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(22, 44);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(28, 13);
            this.label14.TabIndex = 11;
            this.label14.Text = "Alto:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(9, 22);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(41, 13);
            this.label15.TabIndex = 10;
            this.label15.Text = "Ancho:";
            // 
            // document_name_txtbox
            // 
            this.document_name_txtbox.Location = new System.Drawing.Point(62, 15);
            this.document_name_txtbox.Name = "document_name_txtbox";
            this.document_name_txtbox.Size = new System.Drawing.Size(130, 20);
            this.document_name_txtbox.TabIndex = 21;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(15, 18);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(47, 13);
            this.label13.TabIndex = 20;
            this.label13.Text = "Nombre:";
            // 
            // document_sections_tabs
            // 
            this.document_sections_tabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.document_sections_tabs.Location = new System.Drawing.Point(8, 67);
            this.document_sections_tabs.Name = "document_sections_tabs";
            this.document_sections_tabs.SelectedIndex = 0;
            this.document_sections_tabs.Size = new System.Drawing.Size(840, 432);
            this.document_sections_tabs.TabIndex = 7;
            this.document_sections_tabs.Selected += new System.Windows.Forms.TabControlEventHandler(this.Document_sections_tabs_Selected);
            this.document_sections_tabs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyPressed);
            this.document_sections_tabs.KeyUp += new System.Windows.Forms.KeyEventHandler(this.KeyUnPressed);
            this.document_sections_tabs.Resize += new System.EventHandler(this.Document_sections_tabs_Resize);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Formato de etiquetas(*.xml)|*.xml";
            this.saveFileDialog1.Title = "Guardar estilo de etiqueta";
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.SaveFileDialog1_FileOk);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Formato de etiquetas(*.xml)|*.xml";
            this.openFileDialog1.RestoreDirectory = true;
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.OpenFileDialog1_FileOk);
            // 
            // radioButton2
            // 
            this.radioButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.radioButton2.Enabled = false;
            this.radioButton2.Location = new System.Drawing.Point(68, 19);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(49, 29);
            this.radioButton2.TabIndex = 4;
            this.radioButton2.UseVisualStyleBackColor = false;
            // 
            // radioButton3
            // 
            this.radioButton3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.radioButton3.Checked = true;
            this.radioButton3.Enabled = false;
            this.radioButton3.Location = new System.Drawing.Point(8, 19);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(40, 29);
            this.radioButton3.TabIndex = 1;
            this.radioButton3.TabStop = true;
            this.radioButton3.UseVisualStyleBackColor = false;
            // 
            // radioButton1
            // 
            this.radioButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.radioButton1.Enabled = false;
            this.radioButton1.Location = new System.Drawing.Point(130, 19);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(49, 29);
            this.radioButton1.TabIndex = 3;
            this.radioButton1.UseVisualStyleBackColor = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.MenuBar;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.shortcut_newdocument,
            this.shortcut_open,
            this.shortcut_save,
            this.toolStripSeparator3,
            this.shortcut_addsection,
            this.shortcut_removesection,
            this.toolStripSeparator1,
            this.shortcut_addlabel,
            this.shortcut_addentry,
            this.shortcut_addbox,
            this.shortcut_addpicture,
            this.shortcut_addseal,
            this.shortcut_addbarcode,
            this.toolStripSeparator2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1072, 40);
            this.toolStrip1.TabIndex = 6;
            // 
            // shortcut_newdocument
            // 
            this.shortcut_newdocument.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.shortcut_newdocument.Image = ((System.Drawing.Image)(resources.GetObject("shortcut_newdocument.Image")));
            this.shortcut_newdocument.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.shortcut_newdocument.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.shortcut_newdocument.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.shortcut_newdocument.Name = "shortcut_newdocument";
            this.shortcut_newdocument.Size = new System.Drawing.Size(28, 36);
            this.shortcut_newdocument.Text = "Nueva etiqueta";
            this.shortcut_newdocument.Click += new System.EventHandler(this.Newdocument_Click);
            // 
            // shortcut_open
            // 
            this.shortcut_open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.shortcut_open.Image = ((System.Drawing.Image)(resources.GetObject("shortcut_open.Image")));
            this.shortcut_open.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.shortcut_open.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.shortcut_open.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.shortcut_open.Name = "shortcut_open";
            this.shortcut_open.Size = new System.Drawing.Size(36, 36);
            this.shortcut_open.Text = "Abrir etiqueta";
            this.shortcut_open.Click += new System.EventHandler(this.Shortcut_open_Click);
            // 
            // shortcut_save
            // 
            this.shortcut_save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.shortcut_save.Image = ((System.Drawing.Image)(resources.GetObject("shortcut_save.Image")));
            this.shortcut_save.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.shortcut_save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.shortcut_save.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.shortcut_save.Name = "shortcut_save";
            this.shortcut_save.Size = new System.Drawing.Size(28, 36);
            this.shortcut_save.Text = "Guardar una etiqueta";
            this.shortcut_save.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.shortcut_save.Click += new System.EventHandler(this.Shortcut_save_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 40);
            // 
            // shortcut_addsection
            // 
            this.shortcut_addsection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.shortcut_addsection.Enabled = false;
            this.shortcut_addsection.Image = ((System.Drawing.Image)(resources.GetObject("shortcut_addsection.Image")));
            this.shortcut_addsection.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.shortcut_addsection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.shortcut_addsection.Name = "shortcut_addsection";
            this.shortcut_addsection.Size = new System.Drawing.Size(36, 37);
            this.shortcut_addsection.Text = "Añadir diseño";
            this.shortcut_addsection.ToolTipText = "Añadir diseño";
            this.shortcut_addsection.Click += new System.EventHandler(this.Shortcut_addsection_Click);
            // 
            // shortcut_removesection
            // 
            this.shortcut_removesection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.shortcut_removesection.Enabled = false;
            this.shortcut_removesection.Image = ((System.Drawing.Image)(resources.GetObject("shortcut_removesection.Image")));
            this.shortcut_removesection.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.shortcut_removesection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.shortcut_removesection.Name = "shortcut_removesection";
            this.shortcut_removesection.Size = new System.Drawing.Size(36, 37);
            this.shortcut_removesection.Text = "Eliminar diseño";
            this.shortcut_removesection.ToolTipText = "Eliminar diseño";
            this.shortcut_removesection.Click += new System.EventHandler(this.Shortcut_removesection_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 40);
            // 
            // shortcut_addlabel
            // 
            this.shortcut_addlabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.shortcut_addlabel.Enabled = false;
            this.shortcut_addlabel.Image = ((System.Drawing.Image)(resources.GetObject("shortcut_addlabel.Image")));
            this.shortcut_addlabel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.shortcut_addlabel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.shortcut_addlabel.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.shortcut_addlabel.Name = "shortcut_addlabel";
            this.shortcut_addlabel.Size = new System.Drawing.Size(36, 36);
            this.shortcut_addlabel.Text = "Añadir un texto";
            this.shortcut_addlabel.Click += new System.EventHandler(this.Shortcut_addlabel_Click);
            // 
            // shortcut_addentry
            // 
            this.shortcut_addentry.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.shortcut_addentry.Enabled = false;
            this.shortcut_addentry.Image = ((System.Drawing.Image)(resources.GetObject("shortcut_addentry.Image")));
            this.shortcut_addentry.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.shortcut_addentry.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.shortcut_addentry.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.shortcut_addentry.Name = "shortcut_addentry";
            this.shortcut_addentry.Size = new System.Drawing.Size(36, 36);
            this.shortcut_addentry.Text = "Añadir campo";
            this.shortcut_addentry.Click += new System.EventHandler(this.Shortcut_addentry_Click);
            // 
            // shortcut_addbox
            // 
            this.shortcut_addbox.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.shortcut_addbox.Enabled = false;
            this.shortcut_addbox.Image = ((System.Drawing.Image)(resources.GetObject("shortcut_addbox.Image")));
            this.shortcut_addbox.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.shortcut_addbox.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.shortcut_addbox.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.shortcut_addbox.Name = "shortcut_addbox";
            this.shortcut_addbox.Size = new System.Drawing.Size(36, 36);
            this.shortcut_addbox.Text = "Añadir cajeado";
            this.shortcut_addbox.Click += new System.EventHandler(this.Shortcut_addbox_Click);
            // 
            // shortcut_addpicture
            // 
            this.shortcut_addpicture.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.shortcut_addpicture.Enabled = false;
            this.shortcut_addpicture.Image = ((System.Drawing.Image)(resources.GetObject("shortcut_addpicture.Image")));
            this.shortcut_addpicture.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.shortcut_addpicture.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.shortcut_addpicture.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.shortcut_addpicture.Name = "shortcut_addpicture";
            this.shortcut_addpicture.Size = new System.Drawing.Size(36, 36);
            this.shortcut_addpicture.Text = "Añadir imagen";
            this.shortcut_addpicture.Click += new System.EventHandler(this.Shortcut_addpicture_Click);
            // 
            // shortcut_addseal
            // 
            this.shortcut_addseal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.shortcut_addseal.Enabled = false;
            this.shortcut_addseal.Image = ((System.Drawing.Image)(resources.GetObject("shortcut_addseal.Image")));
            this.shortcut_addseal.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.shortcut_addseal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.shortcut_addseal.Name = "shortcut_addseal";
            this.shortcut_addseal.Size = new System.Drawing.Size(36, 37);
            this.shortcut_addseal.Text = "Añadir un sello";
            this.shortcut_addseal.Click += new System.EventHandler(this.Shortcut_addseal_Click);
            // 
            // shortcut_addbarcode
            // 
            this.shortcut_addbarcode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.shortcut_addbarcode.Enabled = false;
            this.shortcut_addbarcode.Image = ((System.Drawing.Image)(resources.GetObject("shortcut_addbarcode.Image")));
            this.shortcut_addbarcode.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.shortcut_addbarcode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.shortcut_addbarcode.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.shortcut_addbarcode.Name = "shortcut_addbarcode";
            this.shortcut_addbarcode.Size = new System.Drawing.Size(36, 36);
            this.shortcut_addbarcode.Text = "Añadir código de barras";
            this.shortcut_addbarcode.Click += new System.EventHandler(this.Shortcut_addbarcode_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 40);
            // 
            // rentaLio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1072, 528);
            this.Controls.Add(this.document_sections_tabs);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "rentaLio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "rentaLio 1.8.0";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ctrlPannel_object_tab.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.widget_id_txtbox)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.widget_fontsize_num)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.widget_linewidth_num)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widget_height_num)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widget_width_num)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widget_ypos_num)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.widget_xpos_num)).EndInit();
            this.ctrlPannel_section_tab.ResumeLayout(false);
            this.ctrlPannel_section_tab.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.section_height_num)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.section_width_num)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.section_ypos_num)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.section_xpos_num)).EndInit();
            this.ctrlPannel_document_tab.ResumeLayout(false);
            this.ctrlPannel_document_tab.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.document_height_num)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.document_width_num)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

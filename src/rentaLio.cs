/*
 * Lays out a printable document in a Windows Forms editor. Each section is a white panel with a
 * background image on its own tab page, and labels, data entries, boxes and barcodes are added to
 * it as draggable controls. NewSection adds the tab page and panel and selects that tab. The New
 * widget methods then place their control in the section of whichever tab is selected, recording
 * that tab index as section_id. m_lstSections, m_lstTabsSections and the tab pages grow together,
 * so one index names the same section in all three, and every widget gets the same drag and
 * double-click handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace rentaLio
{ 
    public partial class rentaLio : Form
    {
        #region Form controls

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Controls created by InitializeComponent; the widget creators below enable those prefixed
        /// widget_, and NewSection enables and fills those prefixed section_.
        /// </summary>
        private MenuStrip menuStrip1;
        private ToolStripMenuItem archivoToolStripMenuItem;
        private ToolStripMenuItem new_document;
        private ToolStripMenuItem abrirToolStripMenuItem;
        private ToolStripMenuItem guardarToolStripMenuItem;
        private StatusStrip statusStrip1;
        private Label widget_width_lbl;
        private Label widget_height_lbl;
        private TabControl tabControl1;
        private TabPage ctrlPannel_object_tab;
        private ComboBox widget_orientation_cmbbox;
        private Label label1;
        private TabPage ctrlPannel_section_tab;
        private TabPage ctrlPannel_document_tab;
        private GroupBox groupBox1;
        private Label label2;
        private Label label3;
        private GroupBox groupBox2;
        private RadioButton widget_alignright_chkbtn;
        private RadioButton widget_aligncenter_chkbtn;
        private RadioButton widget_alignleft_chkbtn;
        private GroupBox groupBox3;
        private NumericUpDown widget_xpos_num;
        private NumericUpDown widget_ypos_num;
        private NumericUpDown widget_fontsize_num;
        private Label label5;
        private Label label4;
        private ComboBox widget_font_cmbbox;
        private CheckBox widget_fontitalic_chkbtn;
        private CheckBox widget_fontbold_chkbtn;
        private GroupBox groupBox4;
        private TextBox section_name_txtbox;
        private Label label10;
        private NumericUpDown section_ypos_num;
        private NumericUpDown section_xpos_num;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private GroupBox groupBox5;
        private TextBox section_valuecond_txtbox;
        private Label label12;
        private ComboBox section_condition_cmbbox;
        private Label label11;
        private ComboBox section_fieldcond_cmbbox;
        private ToolStripMenuItem objetoToolStripMenuItem;
        private ToolStripMenuItem añadirToolStripMenuItem;
        private ToolStripMenuItem add_label;
        private ToolStripMenuItem add_entry;
        private ToolStripMenuItem add_picture;
        private ToolStripMenuItem add_barcode;
        private ToolStripMenuItem eliminarToolStripMenuItem;
        private ToolStripMenuItem secciónToolStripMenuItem;
        private ToolStripMenuItem añadirHijoToolStripMenuItem;
        private ToolStripMenuItem eliminarToolStripMenuItem2;
        private GroupBox groupBox6;
        private Label label18;
        private ComboBox document_orientation_cmbbox;
        private Label label14;
        private Label label15;
        private TextBox document_name_txtbox;
        private Label label13;
        private ToolStrip toolStrip1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator salirToolStripMenuItem;
        private ToolStripMenuItem salirToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton shortcut_addpicture;
        private ToolStripButton shortcut_addentry;
        private ToolStripButton shortcut_addlabel;
        private ToolStripButton shortcut_addbarcode;
        private ToolStripButton shortcut_newdocument;
        private ToolStripButton shortcut_open;
        private ToolStripButton shortcut_save;
        private TabControl document_sections_tabs;
        private NumericUpDown document_height_num;
        private NumericUpDown document_width_num;
        private NumericUpDown section_height_num;
        private NumericUpDown section_width_num;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton shortcut_addsection;
        private ToolStripButton shortcut_removesection;
        private GroupBox groupBox7;
        private ComboBox widget_field_cmbbx;
        private NumericUpDown widget_id_txtbox;
        private Label label16;
        private Label label17;
        private ComboBox widget_codebar_cmbbx;
        private Label label19;
        private TextBox widget_text_txtbox;
        private Label label20;
        private NumericUpDown widget_height_num;
        private NumericUpDown widget_width_num;
        private ToolStripButton shortcut_addseal;
        private ToolStripMenuItem selloToolStripMenuItem;
        private ComboBox widget_type_cmbbx;
        private Label label21;
        private SaveFileDialog saveFileDialog1;
        private GroupBox groupBox8;
        private ComboBox widget_fieldcond_cmbbox;
        private TextBox widget_valuecond_txtbox;
        private Label label22;
        private ComboBox widget_condition_cmbbox;
        private Label label23;
        private Label widget_xposmm_lbl;
        private OpenFileDialog openFileDialog1;
        private ToolStripButton shortcut_addbox;
        private NumericUpDown widget_linewidth_num;
        private Label widget_linewidth_lbl;
        private GroupBox groupBox9;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private RadioButton radioButton1;
        private Button widget_posTL_btn;
        private Button widget_posBR_btn;
        private Button widget_posR_btn;
        private Button widget_posTR_btn;
        private Button widget_posB_btn;
        private Button widget_posC_btn;
        private Button widget_posT_btn;
        private Button widget_posBL_btn;
        private Button widget_posL_btn;
        private ToolStripMenuItem cajeadoToolStripMenuItem;
        private ComboBox section_type_cmbbox;
        private Label label24;
        private Label label27;
        private Label label26;
        private Label label25;
        private Label label31;
        private Label label30;
        private Label label29;
        private Label label28;
        private Label label33;
        private Label label32;

        #endregion

        #region Private variables

        private bool    m_bMoused = false;      // Mouse status
        private bool    m_bOpening = false;     // Opening file flag
        private bool    m_bIgnoreChange = false;// Ignore any program triggered changes on widget properties
        private bool    m_bControl = false;     // Ctrl key pressed is down

        private int m_Xo = 0;   // The x and y coordinates of the mouse
        private int m_Yo = 0;   // down position respective to the widget
        /// <summary>
        /// Counters raised before use give new controls names such as lbl_1, txt_1, box_1 and
        /// bar_1, so the first control of each kind ends in 1.
        /// </summary>
        private int m_iLblCnt = 0;
        private int m_iPicCnt = 0;
        private int m_iTxtCnt = 0;
        private int m_iSealCnt = 0;
        private int m_iBoxCnt = 0;
        private int m_iBarcodeCnt = 0;

        private List<item_selected> m_iItemSelected = new List<item_selected>();
        /// <summary>
        /// Section data in creation order; position i matches m_lstTabsSections[i] and tab page i,
        /// which is why a widget's section_id, taken from the selected tab index, can index this
        /// list.
        /// </summary>
        private List<section_item> m_lstSections = new List<section_item>();
        private List<TabPage> m_lstTabsSections = new List<TabPage>();
        private List<string> types_picturesNames = new List<string>();

        #endregion

        #region Private attributes

        private TransparentPictureBox   m_selectedBox = new TransparentPictureBox();
        /// <summary>
        /// Holds both plain labels and data entries; the type field (lbl or txtbox) tells them
        /// apart, and entries carry a field id while labels keep -1.
        /// </summary>
        private List<label_item>        m_lstLabels    = new List<label_item>();
        private List<picture_item>      m_lstPictures  = new List<picture_item>();
        /// <summary>
        /// Boxes only; barcodes are stored in m_lstPictures instead.
        /// </summary>
        private List<box_item>          m_lstBoxes     = new List<box_item>();
        private List<line_item>         m_lstLines     = new List<line_item>();

        #endregion

        #region widget combo variables

        /// <summary>
        /// Field names offered for data entries and for widget conditions; the constructor fills
        /// widget_fieldcond_cmbbox from this array, and NewEntry reloads widget_field_cmbbx from it
        /// each time.
        /// </summary>
        private object[]    m_collLine = new object[]
        {
             "line.SaleForm"       ,
             "line.ItemName"       ,
             "line.Description"    ,
             "line.NutritionalInfo",
             "line.TraceInfo"      ,
             "line.Units"          ,
             "line.Weight"         ,
             "line.Price"          ,
             "line.Amount"         ,
             "line.Off.Description",
             "line.Off.Import"     ,
             "line.PackingDate"    ,
             "line.PreferingDate"  ,
             "line.ExpiringDate"   ,
             "line.Lote"           ,
             "line.Order"          ,
             "total.Weight"        ,
             "total.Units"         ,
             "total.Amount"        ,
             "total.Operations"    ,
             "header.Text"
        };

        /// <summary>
        /// Names offered as the condition field of a section, loaded into section_fieldcond_cmbbox.
        /// </summary>
        private object[]    m_collHeader = new object[]
        {
            "header.LabelType",
            "header.Logo",
            "header.EAN8",
            "header.EAN13",
            "header.EAN14",
            "header.CODE39",
            "header.CODE128",
            "header.Seal"
        };

        /// <summary>
        /// Shared by both condition combos, which are positioned by casting cond_type values to an
        /// index, so this order has to follow that enum's order.
        /// </summary>
        private object[] m_collConditions = new object[]
        {
            Strings.Ninguna,
            Strings.Equal,
            Strings.NotEqual
        };

        #endregion

        #region Constructor and Destructor

        public rentaLio()
        {
            // Must run first, because the AddRange and SelectedIndex calls below need the controls
            // it creates.
            InitializeComponent();

            types_picturesNames.AddRange(new string[]{
                "logo",
                "seal",
                "barcode",
                "shape"
            });

            // Both condition combos receive the same three entries and start on cond_none.
            widget_condition_cmbbox.Items.AddRange(m_collConditions);
            section_condition_cmbbox.Items.AddRange(m_collConditions);

            widget_condition_cmbbox.SelectedIndex = (int)cond_type.cond_none;
            section_condition_cmbbox.SelectedIndex = (int)cond_type.cond_none;

            widget_fieldcond_cmbbox.Items.AddRange(m_collLine);
            section_fieldcond_cmbbox.Items.AddRange(m_collHeader);

            // Index 0 picks the first entry of each list: line.SaleForm for widgets and
            // header.LabelType for sections.
            widget_fieldcond_cmbbox.SelectedIndex = 0;
            section_fieldcond_cmbbox.SelectedIndex = 0;
            widget_orientation_cmbbox.SelectedIndex = (int)orientation_type.horizontal;
            widget_font_cmbbox.SelectedIndex = 0;

            // Lets the form take a transparent BackColor and paint itself.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        #endregion

        #region Private methods
        /// <summary>
        /// Adds a section as a tab page in document_sections_tabs holding a panel of p_iWidth by
        /// p_iHeight pixels, stores its condition settings, selects the new tab and loads the
        /// editor's section inputs from it.
        /// </summary>
        private void NewSection(int p_iWidth, int p_iHeight, int p_iX, int p_iY
            , string p_strName, bool p_bConditioned = false, string p_strCondition = ""
            , string p_strCondResource = "", string p_strCondValue = "")
        {
            // Create tab within the parent tab
            m_lstTabsSections.Add(new TabPage(p_strName));
            // Dark backdrop on the page so the white section panel stands out.
            m_lstTabsSections.Last().BackColor = System.Drawing.Color.FromArgb(52, 73, 94);
            m_lstTabsSections.Last().AutoScroll = true;

            // Create the section
            section_item    l_newSection;
            l_newSection         = new section_item();
            l_newSection.section = new Panel();
            l_newSection.section.BackColor = System.Drawing.Color.White;
            // The name uses the count before the add, so the first section is "Layout 1" and the
            // third is "Layout 3".
            l_newSection.section.Name = "Layout " + Convert.ToString(m_lstSections.Count + 1);
            l_newSection.section.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            l_newSection.section.Size = new System.Drawing.Size(p_iWidth, p_iHeight);
            // Centered horizontally in the tab control, 10 pixels from the top: with a tab control
            // 800 wide and a section 400 wide, x = (800 - 400) / 2 = 200; a section wider than the
            // tab control gets a negative x.
            l_newSection.section.Location = new Point(
                (document_sections_tabs.Size.Width - l_newSection.section.Width)/2,
                10
                );
            // ImageLayout.None draws the background image once at the top-left at its own size,
            // neither tiled nor stretched to the panel.
            l_newSection.section.BackgroundImage = global::rentaLio.Properties.Resources.FondoMilimetrado;
            l_newSection.section.BackgroundImageLayout = ImageLayout.None;
            l_newSection.cond_enable = p_bConditioned;
            l_newSection.condition = p_strCondition;
            l_newSection.cond_resource = p_strCondResource;
            l_newSection.cond_value = p_strCondValue;

            m_lstSections.Add(l_newSection);
            // The tab page goes in after its section is listed: adding the first page to an empty
            // tab control can raise Selected at once, and that handler reads m_lstSections.
            this.document_sections_tabs.TabPages.Add(m_lstTabsSections.Last());
            m_lstTabsSections.Last().Controls.Add(m_lstSections.Last().section);

            // Selecting the last page makes the new section current, so the reads below and any
            // widget added next refer to it.
            document_sections_tabs.SelectedIndex = this.document_sections_tabs.TabPages.Count - 1;

            section_name_txtbox.Enabled = true;
            section_height_num.Enabled  = true;
            section_width_num.Enabled   = true;
            section_xpos_num.Enabled    = true;
            section_ypos_num.Enabled    = true;
            section_condition_cmbbox.Enabled = true;
            section_fieldcond_cmbbox.Enabled = true;
            section_valuecond_txtbox.Enabled = true;

            // Raises the Click event on the new tab page as if the user had clicked it, so click
            // handlers attached to it run.
            this.InvokeOnClick(m_lstTabsSections.Last(), null);

            section_name_txtbox.Text    = m_lstTabsSections[document_sections_tabs.SelectedIndex].Text;
            // Section size is shown in units of 8 pixels with integer division, so a 400 by 300
            // panel shows 50 by 37. Each value must lie within its control's Minimum and Maximum,
            // or the assignment throws ArgumentOutOfRangeException.
            section_width_num.Value     = m_lstSections[document_sections_tabs.SelectedIndex].section.Width   / 8;
            section_height_num.Value    = m_lstSections[document_sections_tabs.SelectedIndex].section.Height  / 8;

            // Caps the widget position inputs at the section's pixel size, so coordinates entered
            // there cannot exceed the section's width or height.
            widget_xpos_num.Maximum     = m_lstSections[document_sections_tabs.SelectedIndex].section.Width;
            widget_ypos_num.Maximum     = m_lstSections[document_sections_tabs.SelectedIndex].section.Height;

            // Shows the condition inputs in their default state: an empty value, the first field,
            // cond_none and the first section type.
            section_valuecond_txtbox.Text       = "";
            section_fieldcond_cmbbox.SelectedIndex = 0;
            section_condition_cmbbox.SelectedIndex = (int)cond_type.cond_none;
            section_type_cmbbox.SelectedIndex = 0;
        }

        /// <summary>
        /// This method creates a new label in the document
        /// </summary>
        private void NewLabel(string p_strText, string p_strAlignment, string p_strFont, int p_iWidth, int p_iHeight, int p_iX, int p_iY
            , bool p_bConditioned = false, string p_strCondition = "", string p_strCondResource = "", string p_strCondValue = "")
        {
            // The new label goes into the section of the selected tab. With no section,
            // SelectedIndex is -1 and indexing m_lstSections below throws
            // ArgumentOutOfRangeException, so NewSection must have run first.
            label_item l_label;     // local label item to create a new label
            l_label             = new label_item();
            l_label.widget      = new TransparentLabel();
            l_label.section_id  = document_sections_tabs.SelectedIndex;
            l_label.widget.Visible = true;
            l_label.widget.BackColor = Color.Transparent;
            l_label.widget.Text = p_strText;
            // The prefix increment makes the first label lbl_1.
            l_label.widget.Name = "lbl_" + Convert.ToString(++m_iLblCnt);
            // Labels carry no field id, so -1 marks them; entries receive theirs from NewEntry's
            // p_iID.
            l_label.id          = -1;
            l_label.type        = types_items.lbl;
            // Only "left", "center" and "right" are recognised; any other string leaves the
            // control's default TextAlign.
            switch(p_strAlignment)
            {
                case "left":
                    l_label.widget.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                    break;
                case "center":
                    l_label.widget.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                    break;
                case "right":
                    l_label.widget.TextAlign = System.Drawing.ContentAlignment.TopRight;
                    break;
            }
            l_label.widget.Size = new System.Drawing.Size(p_iWidth, p_iHeight);
            l_label.widget.Location = new System.Drawing.Point(p_iX, p_iY);

            // Same handler set as the other widgets: dragging through MouseDown, MouseMove,
            // MouseUp and MouseLeave, and selection by double-click.
            l_label.widget.MouseMove        += new MouseEventHandler(DragControl_Drag);
            l_label.widget.MouseDown        += new MouseEventHandler(DragControl_MouseDown);
            l_label.widget.MouseDoubleClick += new MouseEventHandler(Widget_selected_Click);
            l_label.widget.MouseUp          += new MouseEventHandler(DragControl_MouseUp);
            l_label.widget.MouseLeave       += new EventHandler(DragControl_MouseLeave);
            

            l_label.cond_enable = p_bConditioned;
            l_label.condition   = p_strCondition;
            l_label.cond_resource = p_strCondResource;
            l_label.cond_value  = p_strCondValue;


            // Font string is <font_name> <font_size>
            int l_iSpaceIndex   = 0;
            int l_iTmp          = 0;
            string l_strTemp    = "";
            string l_strTemp2   = "";
            // The loop leaves l_iSpaceIndex on the last space: for "Arial Bold 12" the search
            // finds 5, then 10, then -1, and ends at 10. Searching starts at index 1, so a space
            // at position 0 is never found, and a string with no space leaves the index at 0.
            while (l_iTmp != -1)
            {
                l_iSpaceIndex = l_iTmp;
                l_iTmp = p_strFont.IndexOf(' ', l_iSpaceIndex + 1);                                  // Searches last space index
            }
            // With index 10, the name-and-style part is "Arial Bold" and the size part is " 12";
            // Convert.ToInt32 accepts the leading space and gives 12. A size part that is not a
            // whole number makes it throw FormatException.
            l_strTemp = p_strFont.Substring(0, l_iSpaceIndex);                                       // Font name and style
            l_strTemp2 = p_strFont.Substring(l_iSpaceIndex);                                        // Font size
            l_label.font_size = Convert.ToInt32(l_strTemp2);

            
            // A second pass finds the last space inside the name-and-style part, whose last word
            // may be a style.
            l_iSpaceIndex = 0;
            l_iTmp = 0;
            while (l_iTmp != -1)
            {
                l_iSpaceIndex = l_iTmp;
                l_iTmp = l_strTemp.IndexOf(' ', l_iSpaceIndex + 1);                                  // Searches last space index
            }
            string l_strFontStyle   = "";
            // For "Arial Bold" the index is 5, the style word is "Bold" and the stored font is
            // "Arial". For "Arial" no space is found, the index stays 0 and the word is "rial", so
            // the default case keeps the whole name.
            l_strFontStyle  = l_strTemp.Substring(l_iSpaceIndex + 1);
            // Only a trailing Bold or Italic is applied, so "Arial Bold Italic" gets Italic and
            // keeps "Arial Bold" as the font name.
            switch(l_strFontStyle)
            {
                case "Bold":
                    l_label.widget.Font = new System.Drawing.Font(l_label.widget.Font, FontStyle.Bold);
                    l_label.font = l_strTemp.Substring(0, l_iSpaceIndex);
                    break;
                case "Italic":
                    l_label.widget.Font = new System.Drawing.Font(l_label.widget.Font, FontStyle.Italic);
                    l_label.font = l_strTemp.Substring(0, l_iSpaceIndex);
                    break;
                default:
                    l_label.font = l_strTemp;
                    break;
            }
            // The display size is 70% of the stored size, truncated: 12 becomes 8 and 10 becomes
            // 7. Sizes below 2 truncate to 0, which the Font constructor rejects. The family stays
            // the control's own, so the parsed name is kept only in font and is not shown.
            l_label.widget.Font = new System.Drawing.Font(l_label.widget.Font.FontFamily, (int)(l_label.font_size * 0.7), l_label.widget.Font.Style);


            // The widget is listed before it is added to the panel, so Last() on the next line is
            // the new label.
            m_lstLabels.Add(l_label);
            m_lstSections[l_label.section_id].section.Controls.Add(m_lstLabels.Last().widget);

            // Enable label modification:
            widget_width_num.Enabled        = true;
            widget_height_num.Enabled       = true;
            widget_xpos_num.Enabled         = true;
            widget_ypos_num.Enabled         = true;
            widget_aligncenter_chkbtn.Enabled = true;
            widget_alignleft_chkbtn.Enabled = true;
            widget_alignright_chkbtn.Enabled = true;
            widget_fontbold_chkbtn.Enabled = true;
            widget_fontsize_num.Enabled = true;
            widget_font_cmbbox.Enabled = true;
            widget_fontitalic_chkbtn.Enabled = true;
            widget_orientation_cmbbox.Enabled = true;

            // Refresh invalidates and repaints the label, and Update processes the pending paint
            // at once, so the label appears before the method returns.
            m_lstLabels.Last().widget.Refresh();
            m_lstLabels.Last().widget.Update();
        }
        private void NewEntry(string p_strResource, int p_iID, string p_strAlignment, string p_strFont, int p_iWidth, int p_iHeight, int p_iX, int p_iY
            , bool p_bConditioned = false, string p_strCondition = "", string p_strCondResource = "", string p_strCondValue = "")
        {
            // Builds a data entry: a bordered label stored in m_lstLabels with type txtbox, which
            // shows the field name p_strResource and keeps p_iID as its field id. Like NewLabel,
            // it needs a selected section.
            label_item l_field;
            l_field = new label_item();

            // Reloads the field list so it holds exactly the m_collLine names, with the first one
            // selected.
            widget_field_cmbbx.Items.Clear();
            widget_field_cmbbx.Items.AddRange(m_collLine);
            widget_field_cmbbx.SelectedIndex = 0;

            l_field.widget = new TransparentLabel();
            l_field.section_id = document_sections_tabs.SelectedIndex;
            l_field.widget.Visible = true;
            l_field.widget.BackColor = Color.Transparent;
            l_field.widget.Name = "txt_" + Convert.ToString(++m_iTxtCnt);
            // This 10-point size is temporary; the parsed size replaces it further down, keeping
            // only the family and style.
            l_field.widget.Font = new System.Drawing.Font(l_field.widget.Font.FontFamily, 10, l_field.widget.Font.Style);
            l_field.widget.TextAlign = ContentAlignment.MiddleLeft;
            l_field.widget.BorderStyle = BorderStyle.FixedSingle;
            l_field.widget.Text = p_strResource;
            l_field.widget.Cursor = Cursors.Arrow;

            l_field.widget.MouseMove        += new MouseEventHandler(DragControl_Drag);
            l_field.widget.MouseDown        += new MouseEventHandler(DragControl_MouseDown);
            l_field.widget.MouseDoubleClick += new MouseEventHandler(Widget_selected_Click);
            l_field.widget.MouseUp          += new MouseEventHandler(DragControl_MouseUp);
            l_field.widget.MouseLeave       += new EventHandler(DragControl_MouseLeave);

            l_field.cond_enable     = p_bConditioned;
            l_field.condition       = p_strCondition;
            l_field.cond_resource   = p_strCondResource;
            l_field.cond_value      = p_strCondValue;


            l_field.id = p_iID;
            // Replaces the Transparent set above with white at alpha 0; either way the background
            // color is fully transparent.
            l_field.widget.BackColor = Color.FromArgb(0, 255, 255, 255);
            l_field.type = types_items.txtbox;
            // Overrides the MiddleLeft set above when one of the three names matches; otherwise
            // MiddleLeft stays.
            switch (p_strAlignment)
            {
                case "left":
                    l_field.widget.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                    break;
                case "center":
                    l_field.widget.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                    break;
                case "right":
                    l_field.widget.TextAlign = System.Drawing.ContentAlignment.TopRight;
                    break;
            }
            // Font string is <font_name> <font_size>
            int l_iSpaceIndex = 0;
            int l_iTmp = 0;
            string l_strTemp = "";
            string l_strTemp2 = "";
            // Same two-pass parsing as NewLabel: "Arial Italic 10" gives size 10, style Italic and
            // font "Arial".
            while (l_iTmp != -1)
            {
                l_iSpaceIndex = l_iTmp;
                l_iTmp = p_strFont.IndexOf(' ', l_iSpaceIndex + 1);                                  // Searches last space index
            }
            l_strTemp = p_strFont.Substring(0, l_iSpaceIndex);                                       // Font name and style
            l_strTemp2 = p_strFont.Substring(l_iSpaceIndex);                                        // Font size
            l_field.font_size = Convert.ToInt32(l_strTemp2);

            // Entries are at least 10 pixels taller than their stored font size. Size 12 with a
            // requested height of 15 becomes 22, while a height of 30 is kept. This runs before
            // the size is applied below.
            if (p_iHeight < l_field.font_size + 10) p_iHeight = l_field.font_size + 10;

            // Another loop in FontType string to set font type
            l_iSpaceIndex = 0;
            l_iTmp = 0;
            while (l_iTmp != -1)
            {
                l_iSpaceIndex = l_iTmp;
                l_iTmp = l_strTemp.IndexOf(' ', l_iSpaceIndex + 1);                                  // Searches last space index
            }
            string l_strFontStyle = "";
            l_strFontStyle = l_strTemp.Substring(l_iSpaceIndex + 1);
            switch (l_strFontStyle)
            {
                case "Bold":
                    l_field.widget.Font = new System.Drawing.Font(l_field.widget.Font, FontStyle.Bold);
                    l_field.font = l_strTemp.Substring(0, l_iSpaceIndex);
                    break;
                case "Italic":
                    l_field.widget.Font = new System.Drawing.Font(l_field.widget.Font, FontStyle.Italic);
                    l_field.font = l_strTemp.Substring(0, l_iSpaceIndex);
                    break;
                default:
                    l_field.font = l_strTemp;
                    break;
            }
            // The display size is 70% of the stored size, truncated, as in NewLabel.
            l_field.widget.Font = new System.Drawing.Font(l_field.widget.Font.FontFamily, (int)(l_field.font_size * 0.7), l_field.widget.Font.Style);
            l_field.widget.Size = new System.Drawing.Size(p_iWidth, p_iHeight);
            l_field.widget.Location = new System.Drawing.Point(p_iX, p_iY);
            l_field.widget.Refresh();
            l_field.widget.Update();

            m_lstLabels.Add(l_field);
            m_lstSections[l_field.section_id].section.Controls.Add(m_lstLabels.Last().widget);

            // Enable Field modification:
            widget_width_num.Enabled = true;
            widget_height_num.Enabled = true;
            widget_xpos_num.Enabled = true;
            widget_ypos_num.Enabled = true;
            widget_aligncenter_chkbtn.Enabled = true;
            widget_alignleft_chkbtn.Enabled = true;
            widget_alignright_chkbtn.Enabled = true;
            widget_fontbold_chkbtn.Enabled = true;
            widget_fontsize_num.Enabled = true;
            widget_font_cmbbox.Enabled = true;
            widget_fontitalic_chkbtn.Enabled = true;
            widget_orientation_cmbbox.Enabled = true;
        }

        private void NewShape(string p_strResource, int p_iID
            , string p_strAlignment, int p_iLineWidth, int p_iWidth, int p_iHeight, int p_iX, int p_iY
            , bool p_bConditioned = false, string p_strCondition = "", string p_strCondResource = "", string p_strCondValue = "")
        {
            // Loads the line width into the editor before the box is built; the value must fit
            // that control's Minimum and Maximum, or the assignment throws.
            widget_linewidth_num.Value = Convert.ToDecimal(p_iLineWidth);

            box_item l_pic;
            // Boxes get no image; their look comes from the DrawBox_paint handler attached below.
            l_pic = new box_item();
            l_pic.line_width    = p_iLineWidth;
            l_pic.widget = new TransparentPictureBox();
            // Placed in the selected tab's section, so a section must already exist.
            l_pic.section_id = document_sections_tabs.SelectedIndex;
            l_pic.widget.Visible = true;
            l_pic.widget.Name = "box_" + Convert.ToString(++m_iBoxCnt);
            l_pic.widget.BorderStyle = BorderStyle.None;
            l_pic.pic_type = types_pictures.box;
            l_pic.widget.BackColor = Color.Transparent;
            l_pic.widget.SizeMode = PictureBoxSizeMode.StretchImage;
            l_pic.widget.Cursor = Cursors.Arrow;
            l_pic.widget.Location = new System.Drawing.Point(p_iX, p_iY);
            l_pic.widget.Size = new System.Drawing.Size(p_iWidth, p_iHeight);

            l_pic.widget.MouseMove += new MouseEventHandler(DragControl_Drag);
            l_pic.widget.MouseDown += new MouseEventHandler(DragControl_MouseDown);
            l_pic.widget.MouseDoubleClick += new MouseEventHandler(Widget_selected_Click);
            l_pic.widget.MouseUp += new MouseEventHandler(DragControl_MouseUp);
            l_pic.widget.Paint += new System.Windows.Forms.PaintEventHandler(DrawBox_paint);

            l_pic.resource = p_strResource;
            l_pic.cond_enable   = p_bConditioned;
            l_pic.condition     = p_strCondition;
            l_pic.cond_resource = p_strCondResource;
            l_pic.cond_value    = p_strCondValue;

            //-------------------------------------------------------
            //  Assign the widget id
            //-------------------------------------------------------
            l_pic.widget_id = p_iID;
            widget_field_cmbbx.SelectedItem = 2;

            // Boxes are kept in m_lstBoxes, apart from labels and barcodes.
            m_lstBoxes.Add(l_pic);
            m_lstSections[l_pic.section_id].section.Controls.Add(m_lstBoxes.Last().widget);

            // Enable widget options
            widget_width_num.Enabled = true;
            widget_height_num.Enabled = true;
            widget_xpos_num.Enabled = true;
            widget_ypos_num.Enabled = true;
            widget_aligncenter_chkbtn.Enabled = true;
            widget_alignleft_chkbtn.Enabled = true;
            widget_alignright_chkbtn.Enabled = true;
            widget_fontbold_chkbtn.Enabled = true;
            widget_fontsize_num.Enabled = true;
            widget_font_cmbbox.Enabled = true;
            widget_fontitalic_chkbtn.Enabled = true;
            widget_orientation_cmbbox.Enabled = true;

        }
        private void NewBarcode(string p_strResource, string p_strAlignment, string p_strOrientation, string p_strType, int p_iId
            , int p_iWidth, int p_iHeight, int p_iX, int p_iY
            , bool p_bConditioned = false, string p_strCondition = "", string p_strCondResource = "", string p_strCondValue = "")
        {
            // Builds a barcode placeholder: a picture box stored in m_lstPictures with pic_type
            // barcode, the code type p_strType, the field p_strResource and the orientation
            // string.
            picture_item l_pic;
            l_pic = new picture_item();
            l_pic.widget = new TransparentPictureBox();
            // Needs a selected section, as the other widget creators do.
            l_pic.section_id = document_sections_tabs.SelectedIndex;
            l_pic.alignment = "left";
            l_pic.widget.Visible = true;
            l_pic.widget.Name = "bar_" + Convert.ToString(++m_iBarcodeCnt);
            l_pic.widget.BorderStyle = BorderStyle.None;
            // StretchImage scales the placeholder image to whatever width and height the barcode
            // is given.
            l_pic.widget.Image = global::rentaLio.Properties.Resources.barcode_background;
            l_pic.widget.SizeMode = PictureBoxSizeMode.StretchImage;
            l_pic.widget.Cursor = Cursors.Arrow;
            l_pic.widget.Location = new System.Drawing.Point(p_iX, p_iY);
            l_pic.widget.MouseMove += new MouseEventHandler(DragControl_Drag);
            l_pic.widget.MouseDown += new MouseEventHandler(DragControl_MouseDown);
            l_pic.widget.MouseDoubleClick += new MouseEventHandler(Widget_selected_Click);
            l_pic.widget.MouseUp += new MouseEventHandler(DragControl_MouseUp);
            l_pic.widget.MouseLeave += new EventHandler(DragControl_MouseLeave);
            l_pic.widget.Size = new System.Drawing.Size(p_iWidth, p_iHeight);

            l_pic.pic_type  = types_pictures.barcode;
            l_pic.alignment = p_strAlignment;
            l_pic.orientation = p_strOrientation;

            l_pic.widget_id = p_iId;

            l_pic.cond_enable   = p_bConditioned;
            l_pic.condition     = p_strCondition;
            l_pic.cond_resource = p_strCondResource;
            l_pic.cond_value    = p_strCondValue;

            l_pic.barcode_type  = p_strType;
            l_pic.resource = p_strResource;

            widget_field_cmbbx.SelectedItem = widget_codebar_cmbbx.SelectedIndex + 2;
            // Listed first, so Last() on the next line is this barcode.
            m_lstPictures.Add(l_pic);
            m_lstSections[l_pic.section_id].section.Controls.Add(m_lstPictures.Last().widget);

            // Enable widget options
            widget_width_num.Enabled = true;
            widget_height_num.Enabled = true;
            widget_xpos_num.Enabled = true;
            widget_ypos_num.Enabled = true;
            widget_aligncenter_chkbtn.Enabled = true;
            widget_alignleft_chkbtn.Enabled = true;
            widget_alignright_chkbtn.Enabled = true;
            widget_fontbold_chkbtn.Enabled = true;
            widget_fontsize_num.Enabled = true;
            widget_font_cmbbox.Enabled = true;
            widget_fontitalic_chkbtn.Enabled = true;
            widget_orientation_cmbbox.Enabled = true;
            // Moves keyboard focus to the section panel that now holds the barcode.
            m_lstPictures.Last().widget.Parent.Focus();
        }

        #endregion
    }
}

/*
 * Lets the user lay out a label report on tab pages, and saves and loads that layout as XML. Items
 * are kept in per-kind lists: labels and entry fields share one list, and pictures and boxes each
 * have their own. The selection holds kind-and-index pairs into those lists, so deleting an item
 * must lower the indexes of later selected items of the same kind. Key handlers delete the
 * selected items or nudge them one pixel, keeping the position spinners in step at pixels divided
 * by 8. Saving walks the sections in order and writes their items as item elements, wrapping
 * conditioned ones in if. Opening reads the same shapes back into new sections and items, undoing
 * the x shift that center and right alignment get on save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;
using System.Security;
using System.Security.Policy;
using System.Net.Mail;
using System.Drawing.Drawing2D;
using System.Data.SqlClient;
using System.Windows.Forms.VisualStyles;
using System.Xml;

/*
 * Report label - crux
 */


namespace rentaLio
{
    //Type item enum section
    internal enum types_items
    {
        /// <summary>
        /// Plain text item, saved as an item of type label with its text as element content.
        /// </summary>
        lbl,
        /// <summary>
        /// Entry bound to a resource; kept in the same list as lbl items and saved as an item of
        /// type field.
        /// </summary>
        txtbox,
        picture,
        box
    }
    //Struct to get section
    internal struct item_selected
    {
        /// <summary>
        /// Decides which list idx points into: m_lstLabels for lbl and txtbox, m_lstPictures for
        /// picture, m_lstBoxes for box.
        /// </summary>
        public types_items type;
        /// <summary>
        /// Position in that list; when an earlier item of the same kind is deleted, this is lowered
        /// by one so it still names the same widget.
        /// </summary>
        public Int32 idx;
    };

    //Controls for each item
    internal struct box_item
    {
        /// <summary>
        /// Outline control; DrawBox_paint finds this entry by comparing Name with the control being
        /// painted, and a Name starting with box_ selects the box drawing.
        /// </summary>
        public Control widget;
        /// <summary>
        /// Index into m_lstSections; the save writes the item only inside the section whose loop
        /// index equals this value.
        /// </summary>
        public Int32 section_id;

        /// <summary>
        /// Pen width in pixels for the outline, also written unchanged as the line_width attribute.
        /// </summary>
        public Int32 line_width;

        /// <summary>
        /// When true the save wraps the item in an if element built from the next three fields, and
        /// only cond_value is escaped on the way out.
        /// </summary>
        public bool cond_enable;
        public string condition;
        public string cond_resource;
        public string cond_value;
    };
    //Controls for each item
    internal struct picture_item
    {
        /// <summary>
        /// Its Location and Size give the saved x, y, width and height.
        /// </summary>
        public Control widget;
        /// <summary>
        /// -1 means the id attribute is left out; opening reads a missing id back as -1, so the
        /// pair round-trips.
        /// </summary>
        public Int32 widget_id;
        public Int32 section_id;
        /// <summary>
        /// Chooses the XML type name through types_picturesNames and the group the item is saved
        /// in, since pictures are written type by type.
        /// </summary>
        public types_pictures pic_type;
        public string resource;
        /// <summary>
        /// "center" or "right" move the saved x to the middle or the right edge of the widget; any
        /// other value keeps the left edge.
        /// </summary>
        public string alignment;

        /// <summary>
        /// Written, with barcode_type, only for barcode pictures.
        /// </summary>
        public string orientation;
        public string barcode_type;

        /// <summary>
        /// Same if wrapping as for boxes: condition, resource1 and an escaped value2.
        /// </summary>
        public bool cond_enable;
        public string condition;
        public string cond_resource;
        public string cond_value;
    };
    //Controls for each item
    internal struct label_item
    {
        /// <summary>
        /// For entry fields the Text holds the resource name that is saved, not text shown on the
        /// label.
        /// </summary>
        public Label widget;
        /// <summary>
        /// Written as the id attribute for fields only, and only when it is not -1.
        /// </summary>
        public Int32 id;
        /// <summary>
        /// lbl or txtbox; decides between a label element with text content and an empty field
        /// element.
        /// </summary>
        public types_items type;
        public Int32 section_id;
        /// <summary>
        /// Joined after the font name and any Bold or Italic word, e.g. "Arial Bold 10".
        /// </summary>
        public Int32 font_size;
        public string font;

        /// <summary>
        /// Same if wrapping as for boxes.
        /// </summary>
        public bool cond_enable;
        public string condition;
        public string cond_resource;
        public string cond_value;
    };

    //Controls for each item
    internal struct section_item
    {
        /// <summary>
        /// Tab page whose Width and Height are saved as the section size; items refer to the
        /// section by its index in the list.
        /// </summary>
        public TabPage section;

        /// <summary>
        /// When true the whole section element, with all its items, sits inside one if element.
        /// </summary>
        public bool cond_enable;
        public string condition;
        public string cond_resource;
        public string cond_value;
    };


    public partial class rentaLio : Form
    {
        //Dibuja los objetos box
        private void DrawBox_paint(object sender, PaintEventArgs e)
        {
            // Serves both box controls and other panels; the Name prefix box_ decides which
            // outline is drawn.
            var c = (Control)sender;
            //box_
            if (c.Name.StartsWith("box_"))
            {
                // With boxes registered, the box whose widget has the same Name supplies the line
                // width, and if none matches nothing is drawn; with the list empty a
                // half-transparent outline is drawn at the width from the line width spinner.
                if(m_lstBoxes.Count > 0)
                {
                    //Buscamos el widget
                    for (int i = 0; i < m_lstBoxes.Count; i++)
                    {
                        if (m_lstBoxes[i].widget.Name == c.Name)
                        {
                            var gfx = e.Graphics; //Inicializar gfx
                            // Opaque black by default; replaced by green when any selection entry
                            // of kind box points at a widget with this Name.
                            Brush nbrush = new SolidBrush(Color.FromArgb(255, 0, 0, 0));
                            bool bSelected = false;
                            //Mira si está selecionado
                            for (int j = 0; j < m_iItemSelected.Count; j++)
                                if (m_iItemSelected[j].type == types_items.box && m_lstBoxes[m_iItemSelected[j].idx].widget.Name == c.Name)
                                    bSelected = true;

                            //Si está seleccionado lo pintamos de verde
                            if (bSelected)
                                nbrush = new SolidBrush(Color.FromArgb(255, 6, 128, 35));

                            // Alpha 0, so the fill leaves the pixels under the default source-over
                            // compositing as they were.
                            Brush nbrushFill = new SolidBrush(Color.FromArgb(0, 0, 0, 0));
                            Pen npen = new Pen(nbrush, m_lstBoxes[i].line_width);
                            Rectangle nrect = new Rectangle(0, 0, c.Width, c.Height);
                            gfx.FillRectangle(nbrushFill, nrect);
                            gfx.DrawRectangle(npen, nrect); //Dibujamos caja
                            // Brushes and pen are made on every paint, so they are disposed right
                            // after use; the replaced black brush of a selected box is not among
                            // them.
                            npen.Dispose(); nbrushFill.Dispose(); nbrush.Dispose();
                            // Only the first box with a matching Name is drawn.
                            break;
                        }
                    }
                }
                else
                {
                    var gfx = e.Graphics; //Inicializar gfx
                    Brush nbrush = new SolidBrush(Color.FromArgb(128, 0, 0, 0));
                    Brush nbrushFill = new SolidBrush(Color.FromArgb(0, 0, 0, 0));
                    Pen npen = new Pen(nbrush, (float)widget_linewidth_num.Value);
                    Rectangle nrect = new Rectangle(0, 0, c.Width, c.Height);
                    gfx.FillRectangle(nbrushFill, nrect);
                    gfx.DrawRectangle(npen, nrect); //Dibujamos caja
                    npen.Dispose(); nbrushFill.Dispose(); nbrush.Dispose();
                }
                    
            }
            else //PictureBox_
            {
                // Non-box panels get a green dotted outline three pixels wide.
                var gfx = e.Graphics; //Inicializar gfx
                Brush nbrush = new SolidBrush(Color.FromArgb(255, 6, 197, 35));
                Pen npen = new Pen(nbrush, 3);
                npen.DashStyle = DashStyle.Dot;
                // DrawRectangle covers Width plus one by Height plus one pixels, so shrinking by
                // one keeps the right and bottom lines inside; a 100 by 50 panel is outlined from
                // 0,0 to 99,49.
                Rectangle nrect = new Rectangle(0, 0, c.Width - 1, c.Height - 1);
                gfx.DrawRectangle(npen, nrect); //Dibujamos recuadro del panel
                npen.Dispose(); nbrush.Dispose();
            }
        }

        //Mueve el control
        private void KeyPressed(object sender, KeyEventArgs e)
        {
            // Only the cast is kept from the sender; the arrow branch reuses this variable for
            // each selected widget in turn.
            Control control = (Control)sender;
            // Delete removes every selected item from its list and from the shown section.
            if (e.KeyCode == Keys.Delete)
            {
                // Each pass removes its entry and steps i back, so every pass works on the first
                // remaining entry until the selection is empty.
                for (int i = 0; i < m_iItemSelected.Count(); i++)
                {
                    if(m_iItemSelected[i].type == types_items.lbl)
                    {
                        // Guards only against an empty list; the widget is taken off the section
                        // on the current tab, so selected items are expected to be on that tab.
                        if(m_lstLabels.Count > 0)
                        {
                            // Taken out of the tab's Controls before Dispose, then dropped from
                            // the list, which shifts later entries down by one.
                            m_lstSections[document_sections_tabs.SelectedIndex].section.Controls.Remove(m_lstLabels[m_iItemSelected[i].idx].widget);
                            m_lstLabels[m_iItemSelected[i].idx].widget.Dispose();
                            m_lstLabels.RemoveAt(m_iItemSelected[i].idx);
                        }
                    }
                    else if(m_iItemSelected[i].type == types_items.txtbox)
                    {
                        // Entry fields live in m_lstLabels too, so they go through the same three
                        // steps as labels.
                        if (m_lstLabels.Count > 0)
                        {
                            m_lstSections[document_sections_tabs.SelectedIndex].section.Controls.Remove(m_lstLabels[m_iItemSelected[i].idx].widget);
                            m_lstLabels[m_iItemSelected[i].idx].widget.Dispose();
                            m_lstLabels.RemoveAt(m_iItemSelected[i].idx);
                        }
                    }
                    else if(m_iItemSelected[i].type == types_items.picture)
                    {
                        if (m_lstPictures.Count > 0)
                        {
                            m_lstSections[document_sections_tabs.SelectedIndex].section.Controls.Remove(m_lstPictures[m_iItemSelected[i].idx].widget);
                            m_lstPictures[m_iItemSelected[i].idx].widget.Dispose();
                            m_lstPictures.RemoveAt(m_iItemSelected[i].idx);
                        }
                    }
                    else if (m_iItemSelected[i].type == types_items.box)
                    {
                        if (m_lstBoxes.Count > 0)
                        {
                            m_lstSections[document_sections_tabs.SelectedIndex].section.Controls.Remove(m_lstBoxes[m_iItemSelected[i].idx].widget);
                            m_lstBoxes[m_iItemSelected[i].idx].widget.Dispose();
                            m_lstBoxes.RemoveAt(m_iItemSelected[i].idx);
                        }
                    }

                    //Update selected indexes
                    for (int j = 0; j < m_iItemSelected.Count(); j++)
                    {
                        // Keeps the other selected indexes valid after RemoveAt: with labels 2 and
                        // 5 selected, deleting 2 shifts the list and the entry for 5 becomes 4,
                        // still the same widget.
                        if (m_iItemSelected[j].idx > m_iItemSelected[i].idx && m_iItemSelected[j].type == m_iItemSelected[i].type)
                        {
                            var item = m_iItemSelected[j]; item.idx--; m_iItemSelected[j] = item;
                        }
                    }
                    // The handled entry leaves the selection, and i is moved back so the loop
                    // increment lands on index 0 again.
                    m_iItemSelected.RemoveAt(i);
                    i--;
                }
                // The selection frame m_selectedBox is taken off the section as well.
                m_lstSections[document_sections_tabs.SelectedIndex].section.Controls.Remove(m_selectedBox);
                m_iItemSelected.Clear();
                // With nothing selected, every property editor is disabled until a new selection
                // turns them back on.
                widget_width_num.Enabled = false;
                widget_height_num.Enabled = false;
                widget_xpos_num.Enabled = false;
                widget_ypos_num.Enabled = false;
                widget_orientation_cmbbox.Enabled = false;
                widget_alignleft_chkbtn.Enabled = false;
                widget_aligncenter_chkbtn.Enabled = false;
                widget_alignright_chkbtn.Enabled = false;
                widget_font_cmbbox.Enabled = false;
                widget_fontsize_num.Enabled = false;
                widget_fontbold_chkbtn.Enabled = false;
                widget_fontitalic_chkbtn.Enabled = false;
                widget_text_txtbox.Enabled = false;
                widget_id_txtbox.Enabled = false;
                widget_field_cmbbx.Enabled = false;
                widget_type_cmbbx.Enabled = false;
                widget_codebar_cmbbx.Enabled = false;
            }
            else if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Left || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                // Start above any expected pixel position; after the loop they hold the smallest X
                // and Y among the moved controls, and if nothing moved they stay at 9000 and are
                // clamped below.
                int iTotalX = 9000;
                int iTotalY = 9000;

                for (int i = 0; i < m_iItemSelected.Count(); i++)
                {
                    // Entry fields and labels are both looked up in m_lstLabels.
                    if (m_iItemSelected[i].type == types_items.lbl || m_iItemSelected[i].type == types_items.txtbox)
                        control = m_lstLabels[m_iItemSelected[i].idx].widget;
                    else if (m_iItemSelected[i].type == types_items.picture)
                        control = m_lstPictures[m_iItemSelected[i].idx].widget;
                    else if (m_iItemSelected[i].type == types_items.box)
                        control = m_lstBoxes[m_iItemSelected[i].idx].widget;

                    // One pixel per key press in the pressed direction.
                    var ppoint = new Point(0, 0);
                    if (e.KeyCode == Keys.Right)
                        ppoint = new Point(control.Location.X + 1, control.Location.Y);
                    else if (e.KeyCode == Keys.Left)
                        ppoint = new Point(control.Location.X - 1, control.Location.Y);
                    else if (e.KeyCode == Keys.Up)
                        ppoint = new Point(control.Location.X, control.Location.Y - 1);
                    else if (e.KeyCode == Keys.Down)
                        ppoint = new Point(control.Location.X, control.Location.Y + 1);

                    //Mueve la imagen
                    if (ppoint.X >= widget_xpos_num.Minimum && ppoint.X < widget_xpos_num.Maximum && ppoint.Y >= widget_ypos_num.Minimum && ppoint.Y < widget_ypos_num.Maximum)
                    {
                        // Applied only when the new point lies inside the range of the position
                        // spinners, compared directly in pixels; a control at the limit stays put
                        // while others still move.
                        control.Location = new Point(ppoint.X, ppoint.Y);
                        // The height grows by one and shrinks back, so the size ends as before
                        // while the control goes through two size changes.
                        control.Size = new Size(control.Size.Width, control.Size.Height + 1);
                        control.Size = new Size(control.Size.Width, control.Size.Height - 1);
                        // Only moved controls count toward the smallest X and Y shown in the
                        // spinners.
                        if (control.Location.X < iTotalX)
                            iTotalX = control.Location.X;
                        if (control.Location.Y < iTotalY)
                            iTotalY = control.Location.Y;
                    }
                        
                }
                //Repinta todo
                if (m_iItemSelected.Count() > 0)
                {
                    // The frame moves one pixel whenever anything is selected, even if the range
                    // check kept every control in place.
                    if (e.KeyCode == Keys.Right)
                        m_selectedBox.Location = new Point(m_selectedBox.Location.X + 1, m_selectedBox.Location.Y);
                    else if (e.KeyCode == Keys.Left)
                        m_selectedBox.Location = new Point(m_selectedBox.Location.X - 1, m_selectedBox.Location.Y);
                    else if (e.KeyCode == Keys.Up)
                        m_selectedBox.Location = new Point(m_selectedBox.Location.X, m_selectedBox.Location.Y - 1);
                    else if (e.KeyCode == Keys.Down)
                        m_selectedBox.Location = new Point(m_selectedBox.Location.X, m_selectedBox.Location.Y + 1);
                    // Same grow-and-shrink step as for the controls, on both dimensions.
                    m_selectedBox.Size = new Size(m_selectedBox.Size.Width + 1, m_selectedBox.Size.Height + 1);
                    m_selectedBox.Size = new Size(m_selectedBox.Size.Width - 1, m_selectedBox.Size.Height - 1);

                    // Raised only for the two spinner writes below and lowered right after them.
                    m_bIgnoreChange = true;
                    //Update value
                    if(iTotalX > widget_xpos_num.Maximum)
                        iTotalX = Convert.ToInt32(widget_xpos_num.Maximum);

                    // Clamping happens before the division by 8, so a leftover 9000 becomes the
                    // spinner Maximum first and then an eighth of it.
                    if (iTotalY > widget_ypos_num.Maximum)
                        iTotalY = Convert.ToInt32(widget_ypos_num.Maximum);

                    //Update values
                    widget_xpos_num.Value = Convert.ToDecimal(iTotalX) / 8;
                    // Spinners show pixels divided by 8: a label moved to X 81 shows 10.125, the
                    // same factor the save multiplies the page and section spinners by.
                    widget_ypos_num.Value = Convert.ToDecimal(iTotalY) / 8;
                    m_bIgnoreChange = false;
                }
            }
            else if (e.KeyCode == Keys.ControlKey)
            {
                // Held true while Ctrl is down and cleared by KeyUnPressed.
                m_bControl = true;
            }
        }

        //Deshabilita el botón de control
        private void KeyUnPressed(object sender, KeyEventArgs e)
        {
            // Only the release of Ctrl matters here; other keys leave the flag as it is.
            if (e.KeyCode == Keys.ControlKey)
            {
                m_bControl = false;
            }
        }

        //Save function
        private void Shortcut_save_Click(object sender, EventArgs e)
        {
            // The dialog starts with the document name; the writing is done in
            // SaveFileDialog1_FileOk once the user confirms.
            saveFileDialog1.FileName = document_name_txtbox.Text;
            saveFileDialog1.ShowDialog();
        }

        //Save the file
        private void SaveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            // An empty file name writes nothing.
            if(saveFileDialog1.FileName != "")
            {
                // SaveFileDialog.OpenFile creates or replaces the chosen file, and StreamWriter
                // writes UTF-8 by default, matching the declaration written next.
                TextWriter tw = new StreamWriter(saveFileDialog1.OpenFile());

                string strOrientation = "";
                // Indexes other than 0 and 1 leave page_orientation empty.
                switch(document_orientation_cmbbox.SelectedIndex)
                {
                    case 0: strOrientation = "portrait"; break;
                    case 1: strOrientation = "landscape"; break;
                }

                tw.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");

                // page_width and page_height are the spinner values truncated, while width and
                // height are the same values times 8, so a page width of 100 saves width="800";
                // opening reads back only page_width and page_height.
                tw.WriteLine("<report page_orientation=" + '"' + strOrientation + '"' + 
                    " page_width=" + '"' + Convert.ToString(Decimal.Truncate(document_width_num.Value)) + '"' +
                    " page_height=" + '"' + Convert.ToString(Decimal.Truncate(document_height_num.Value)) + '"' +
                    " type=" + '"' + "label" + '"' +
                    " name=" + '"' + SecurityElement.Escape(document_name_txtbox.Text) + '"' +
                    " page=" + '"' + "Custom" + '"' +
                    " width=" + '"' + Convert.ToString(Decimal.Truncate(document_width_num.Value * 8)) + '"' +
                    " height=" + '"' + Convert.ToString(Decimal.Truncate(document_height_num.Value * 8)) + '"' +
                    " left_margin=" + '"' + "0" + '"' +
                    " version=" + '"' + "1" + '"' +
                    " units=" + '"' + "pixels" + '"' +
                    " auto_offset=" + '"' + "1" + '"' + ">");

                //Write section
                for (int i = 0; i < m_lstSections.Count(); ++i)
                {
                    //Mira si tiene condiciones las sections
                    if (m_lstSections[i].cond_enable)
                    {
                        //<if condition="StrToNum(data1) &lt; 8" resource1="{R_MANTE}">
                        tw.WriteLine("\t" + "<if condition=" + '"' + m_lstSections[i].condition + '"' +
                            " resource1=" + '"' + m_lstSections[i].cond_resource + '"' +
                            " value2=" + '"' + SecurityElement.Escape(m_lstSections[i].cond_value) + '"' + ">");
                    }

                    // Tab names come from m_lstTabsSections and conditions and sizes from
                    // m_lstSections under the same index, so both lists must hold the sections in
                    // the same order. The position comes from the section spinners.
                    tw.WriteLine("\t\t" + "<section name=" + '"' + SecurityElement.Escape(m_lstTabsSections[i].Text) + '"' +
                        " width=" + '"' + Convert.ToString(m_lstSections[i].section.Width) + '"' +
                        " height=" + '"' + Convert.ToString(m_lstSections[i].section.Height) + '"' +
                        " x=" + '"' + Convert.ToString(Decimal.Truncate(section_xpos_num.Value * 8)) + '"' +
                        " y=" + '"' + Convert.ToString(Decimal.Truncate(section_ypos_num.Value * 8)) + '"' + ">");

                    //Write lbl items
                    for (int j = 0; j < m_lstLabels.Count(); j++)
                    {
                        // Items are written under the section whose loop index equals their
                        // section_id, so each item's section_id must match its section's position
                        // in m_lstSections.
                        if(m_lstLabels[j].section_id == i)
                        {
                            int xpos;
                            xpos = m_lstLabels[j].widget.Location.X;
                            // For TopLeft, TopCenter and TopRight, cutting the first three letters
                            // leaves the column name, giving left, center or right.
                            string alignment = m_lstLabels[j].widget.TextAlign.ToString().Substring(3).ToLower();
                            if (alignment == "center")
                            {
                                // Centered items save the middle: X 40 and width 100 give x="90",
                                // which opening turns back into 40 with the same integer division.
                                xpos = m_lstLabels[j].widget.Location.X + m_lstLabels[j].widget.Size.Width / 2;
                            }
                            else if(alignment == "right")
                            {
                                xpos = m_lstLabels[j].widget.Location.X + m_lstLabels[j].widget.Size.Width;
                            }

                            //Mira si tiene condiciones los items label
                            if (m_lstLabels[j].cond_enable)
                            {
                                //<if condition="StrToNum(data1) &lt; 8" resource1="{R_MANTE}">
                                tw.WriteLine("\t\t\t" + "<if condition=" + '"' + m_lstLabels[j].condition + '"' +
                                    " resource1=" + '"' + m_lstLabels[j].cond_resource + '"' +
                                    " value2=" + '"' + SecurityElement.Escape(m_lstLabels[j].cond_value) + '"' + ">");

                                // The font attribute joins the font name, " Bold" if bold or else
                                // " Italic" if italic, and the size; a bold italic label saves
                                // only Bold.
                                if (m_lstLabels[j].type == types_items.lbl)
                                    tw.WriteLine("\t\t\t\t" + "<item type=" + '"' + "label" + '"' +
                                        " x=" + '"' + Convert.ToString(Decimal.Truncate(xpos)) + '"' +
                                        " y=" + '"' + Convert.ToString(Decimal.Truncate(m_lstLabels[j].widget.Location.Y)) + '"' +
                                        " alignment=" + '"' + alignment + '"' +
                                        " width=" + '"' + Convert.ToString(Decimal.Truncate(m_lstLabels[j].widget.Width)) + '"' +
                                        " height=" + '"' + Convert.ToString(Decimal.Truncate(m_lstLabels[j].widget.Height)) + '"' +
                                        " font=" + '"' + m_lstLabels[j].font + (m_lstLabels[j].widget.Font.Bold ? " Bold" : (m_lstLabels[j].widget.Font.Italic ? " Italic" : "")) + " " + Convert.ToString(m_lstLabels[j].font_size) + '"' + ">" + SecurityElement.Escape(m_lstLabels[j].widget.Text) + "</item>");
                                else if (m_lstLabels[j].type == types_items.txtbox)
                                    tw.WriteLine("\t\t\t\t" + "<item type=" + '"' + "field" + '"' +
                                        " resource=" + '"' + m_lstLabels[j].widget.Text + '"' +
                                        " x=" + '"' + Convert.ToString(Decimal.Truncate(xpos)) + '"' +
                                        " y=" + '"' + Convert.ToString(Decimal.Truncate(m_lstLabels[j].widget.Location.Y)) + '"' +
                                        " alignment=" + '"' + alignment + '"' +
                                        " width=" + '"' + Convert.ToString(Decimal.Truncate(m_lstLabels[j].widget.Width)) + '"' +
                                        " height=" + '"' + Convert.ToString(Decimal.Truncate(m_lstLabels[j].widget.Height)) + '"' +
                                        " font=" + '"' + m_lstLabels[j].font + (m_lstLabels[j].widget.Font.Bold ? " Bold" : (m_lstLabels[j].widget.Font.Italic ? " Italic" : "")) + " " + Convert.ToString(m_lstLabels[j].font_size) + '"' +
                                        (m_lstLabels[j].id != -1 ? " id=" + '"' + Convert.ToString(m_lstLabels[j].id) + '"' : "") + ">" + "</item>");
                                // Closes the if opened for this item, one tab in from the item.
                                tw.WriteLine("\t\t\t" + "</if>");
                            }
                            else
                            {
                                // Unconditioned items sit one tab shallower, directly under the
                                // section.
                                if (m_lstLabels[j].type == types_items.lbl)
                                    tw.WriteLine("\t\t\t" + "<item type=" + '"' + "label" + '"' +
                                        " x=" + '"' + Convert.ToString(Decimal.Truncate(xpos)) + '"' +
                                        " y=" + '"' + Convert.ToString(Decimal.Truncate(m_lstLabels[j].widget.Location.Y)) + '"' +
                                        " alignment=" + '"' + alignment + '"' +
                                        " width=" + '"' + Convert.ToString(Decimal.Truncate(m_lstLabels[j].widget.Width)) + '"' +
                                        " height=" + '"' + Convert.ToString(Decimal.Truncate(m_lstLabels[j].widget.Height)) + '"' +
                                        " font=" + '"' + m_lstLabels[j].font + (m_lstLabels[j].widget.Font.Bold ? " Bold" : (m_lstLabels[j].widget.Font.Italic ? " Italic" : "")) + " "  + Convert.ToString(m_lstLabels[j].font_size) + '"' + ">" + SecurityElement.Escape(m_lstLabels[j].widget.Text) + "</item>");
                                else if(m_lstLabels[j].type == types_items.txtbox)
                                    tw.WriteLine("\t\t\t" + "<item type=" + '"' + "field" + '"' +
                                        " resource=" + '"' + m_lstLabels[j].widget.Text + '"' +
                                        " x=" + '"' + Convert.ToString(Decimal.Truncate(xpos)) + '"' +
                                        " y=" + '"' + Convert.ToString(Decimal.Truncate(m_lstLabels[j].widget.Location.Y)) + '"' +
                                        " alignment=" + '"' + alignment + '"' +
                                        " width=" + '"' + Convert.ToString(Decimal.Truncate(m_lstLabels[j].widget.Width)) + '"' +
                                        " height=" + '"' + Convert.ToString(Decimal.Truncate(m_lstLabels[j].widget.Height)) + '"' +
                                        " font=" + '"' + m_lstLabels[j].font + (m_lstLabels[j].widget.Font.Bold ? " Bold" : (m_lstLabels[j].widget.Font.Italic ? " Italic" : "")) + " "  + Convert.ToString(m_lstLabels[j].font_size) + '"' +
                                        (m_lstLabels[j].id != -1 ? " id=" + '"' + Convert.ToString(m_lstLabels[j].id) + '"' : "") + ">" + "</item>");
                            }
                        }
                    }

                    //Write box items
                    for (int j = 0; j < m_lstBoxes.Count(); j++)
                    {
                        // Boxes carry no alignment, so x is always the left edge.
                        if (m_lstBoxes[j].section_id == i)
                        {
                            //Mira si tiene condiciones los items box
                            if (m_lstBoxes[j].cond_enable)
                            {
                                //<if condition="StrToNum(data1) &lt; 8" resource1="{R_MANTE}">
                                tw.WriteLine("\t\t\t" + "<if condition=" + '"' + m_lstBoxes[j].condition + '"' +
                                " resource1=" + '"' + m_lstBoxes[j].cond_resource + '"' +
                                " value2=" + '"' + SecurityElement.Escape(m_lstBoxes[j].cond_value) + '"' + ">");

                                // Boxes write no resource or id; only position, size and line
                                // width.
                                tw.WriteLine("\t\t\t\t" + "<item type=" + '"' + "shape" + '"' +
                                    " x=" + '"' + Convert.ToString(Decimal.Truncate(m_lstBoxes[j].widget.Location.X)) + '"' +
                                    " y=" + '"' + Convert.ToString(Decimal.Truncate(m_lstBoxes[j].widget.Location.Y)) + '"' +
                                    " width=" + '"' + Convert.ToString(Decimal.Truncate(m_lstBoxes[j].widget.Width)) + '"' +
                                    " height=" + '"' + Convert.ToString(Decimal.Truncate(m_lstBoxes[j].widget.Height)) + '"' +
                                    " line_width=" + '"' + Decimal.Truncate(m_lstBoxes[j].line_width) + '"' + ">" + "</item>");

                                tw.WriteLine("\t\t\t" + "</if>");
                            }
                            else
                            {
                                // Same shape element without the if around it.
                                tw.WriteLine("\t\t\t" + "<item type=" + '"' + "shape" + '"' +
                                    " x=" + '"' + Convert.ToString(Decimal.Truncate(m_lstBoxes[j].widget.Location.X)) + '"' +
                                    " y=" + '"' + Convert.ToString(Decimal.Truncate(m_lstBoxes[j].widget.Location.Y)) + '"' +
                                    " width=" + '"' + Convert.ToString(Decimal.Truncate(m_lstBoxes[j].widget.Width)) + '"' +
                                    " height=" + '"' + Convert.ToString(Decimal.Truncate(m_lstBoxes[j].widget.Height)) + '"' +
                                    " line_width=" + '"' + Decimal.Truncate(m_lstBoxes[j].line_width) + '"' + ">" + "</item>");
                            }
                        }
                    }

                    //Item picturebox
                    for (types_pictures type = types_pictures.logo; type <= types_pictures.qr; ++type)
                    {
                        // The outer loop over picture types from logo to qr makes pictures come
                        // out grouped by type in enum order, each group keeping list order.
                        for (int j = 0; j < m_lstPictures.Count(); j++)
                        {
                            // Both the section and the current picture type must match.
                            if (m_lstPictures[j].section_id == i && m_lstPictures[j].pic_type == type)
                            {
                                int xpos = m_lstPictures[j].widget.Location.X;
                                if(m_lstPictures[j].alignment == "center")
                                {
                                    // Same center and right shift as labels, but driven by the
                                    // stored alignment string instead of TextAlign.
                                    xpos = m_lstPictures[j].widget.Location.X + m_lstPictures[j].widget.Size.Width / 2;
                                }
                                else if (m_lstPictures[j].alignment == "right")
                                {
                                    xpos = m_lstPictures[j].widget.Location.X + m_lstPictures[j].widget.Size.Width;
                                }

                                //Mira si tiene condiciones los items picture
                                if (m_lstPictures[j].cond_enable)
                                {
                                    //<if condition="StrToNum(data1) &lt; 8" resource1="{R_MANTE}">
                                    tw.WriteLine("\t\t\t" + "<if condition=" + '"' + m_lstPictures[j].condition + '"' +
                                        " resource1=" + '"' + m_lstPictures[j].cond_resource + '"' +
                                        " value2=" + '"' + SecurityElement.Escape(m_lstPictures[j].cond_value) + '"' + ">");

                                    // types_picturesNames is indexed by the enum value, so its
                                    // entries must follow the order of types_pictures;
                                    // barcode_type and orientation are added only for barcodes.
                                    tw.WriteLine("\t\t\t\t" + "<item type=" + '"' + types_picturesNames[(int)type] + '"' +
                                        //id
                                        (m_lstPictures[j].widget_id != -1 ? " id=\"" + Convert.ToString(m_lstPictures[j].widget_id) + "\"" : "") +
                                        " resource=" + '"' + m_lstPictures[j].resource + '"' +
                                        //barcode
                                        (m_lstPictures[j].pic_type == types_pictures.barcode ? " barcode_type=" + '"' + m_lstPictures[j].barcode_type + '"': "") +
                                        " alignment=" + '"' + m_lstPictures[j].alignment + '"' +
                                        //barcode
                                        (m_lstPictures[j].pic_type == types_pictures.barcode ? " orientation=" + '"' + m_lstPictures[j].orientation + '"' : "") +
                                        " x=" + '"' + xpos + '"' +
                                        " y=" + '"' + Convert.ToString(Decimal.Truncate(m_lstPictures[j].widget.Location.Y)) + '"' +
                                        " width=" + '"' + Convert.ToString(Decimal.Truncate(m_lstPictures[j].widget.Width)) + '"' +
                                        " height=" + '"' + Convert.ToString(Decimal.Truncate(m_lstPictures[j].widget.Height)) + '"' + ">" + "</item>");

                                    tw.WriteLine("\t\t\t" + "</if>");
                                }
                                else
                                {
                                    // Same element as in the if branch, one tab shallower.
                                    tw.WriteLine("\t\t\t" + "<item type=" + '"' + types_picturesNames[(int)type] + '"' +
                                        //id
                                        (m_lstPictures[j].widget_id != -1 ? " id=\"" + Convert.ToString(m_lstPictures[j].widget_id) + "\"" : "") +
                                        " resource=" + '"' + m_lstPictures[j].resource + '"' +
                                        //barcode
                                        (m_lstPictures[j].pic_type == types_pictures.barcode ? " barcode_type=\"" + m_lstPictures[j].barcode_type + "\"" : "") +
                                        " alignment=" + '"' + m_lstPictures[j].alignment + '"' +
                                        //barcode
                                        (m_lstPictures[j].pic_type == types_pictures.barcode ? " orientation =\"" + m_lstPictures[j].orientation + "\"" : "") +
                                        " x=" + '"' + xpos + '"' +
                                        " y=" + '"' + Convert.ToString(Decimal.Truncate(m_lstPictures[j].widget.Location.Y)) + '"' +
                                        " width=" + '"' + Convert.ToString(Decimal.Truncate(m_lstPictures[j].widget.Width)) + '"' +
                                        " height=" + '"' + Convert.ToString(Decimal.Truncate(m_lstPictures[j].widget.Height)) + '"' + ">" + "</item>");
                                }
                            }
                        }
                    }

                    // The section is closed before its own if, keeping the elements nested.
                    tw.WriteLine("\t\t" + "</section>");

                    //Mira si tiene condiciones las sections
                    if (m_lstSections[i].cond_enable)
                        tw.WriteLine("\t" + "</if>");

                }

                // Closing the writer flushes what was written and closes the file stream from
                // OpenFile.
                tw.WriteLine("</report>");
                tw.Close();
            }
        }

        /// <summary>
        /// The reading is done in OpenFileDialog1_FileOk once the user confirms a file.
        /// </summary>
        private void Shortcut_open_Click(object sender, EventArgs e)
        {
            openFileDialog1.ShowDialog();
        }

        //Open the file
        private void OpenFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            // The ValueChanged handlers leave the layout alone while the file is read, also when
            // the read fails.
            m_bOpening = true;
            try
            {
                // The whole file is parsed first; a parse error leaves through the finally with
                // the current layout still in place.
                XmlDocument doc = new XmlDocument();
                // The using block disposes the file stream as soon as the document is loaded.
                using (Stream stream = openFileDialog1.OpenFile())
                    doc.Load(stream);
                XmlElement report = doc.DocumentElement;

                // The current layout is dropped as Newdocument_Click drops it.
                document_sections_tabs.TabPages.Clear();
                // Tabs, section lists, selection and items are all emptied before anything is
                // read, so the file replaces the layout instead of adding to it.
                m_lstTabsSections.Clear();
                m_lstSections.Clear();
                m_iItemSelected.Clear();
                DropItems();
                // The condition editors are turned on here, whatever the file holds.
                widget_condition_cmbbox.Enabled = true;
                widget_fieldcond_cmbbox.Enabled = true;
                widget_valuecond_txtbox.Enabled = true;

                // A missing page_width or page_height comes back as an empty string, and
                // Convert.ToDecimal throws FormatException on it after the layout has already been
                // cleared.
                document_name_txtbox.Text = report.GetAttribute("name");
                document_width_num.Value = Convert.ToDecimal(report.GetAttribute("page_width"));
                document_height_num.Value = Convert.ToDecimal(report.GetAttribute("page_height"));
                // Only "landscape" picks index 1; any other value, missing included, gives
                // portrait.
                document_orientation_cmbbox.SelectedIndex = report.GetAttribute("page_orientation") == "landscape" ? 1 : 0;

                // A section or an item wrapped in <if> takes that condition.
                foreach (XmlElement section in report.SelectNodes("section | if/section"))
                {
                    // The parent is either the report or an if; the report has no condition
                    // attributes, so empty strings are passed for it, and value2 arrives with its
                    // entities decoded.
                    XmlElement cond = (XmlElement)section.ParentNode;
                    NewSection(Convert.ToInt32(section.GetAttribute("width")), Convert.ToInt32(section.GetAttribute("height"))
                        , Convert.ToInt32(section.GetAttribute("x")), Convert.ToInt32(section.GetAttribute("y")), section.GetAttribute("name")
                        , cond.Name == "if", cond.GetAttribute("condition"), cond.GetAttribute("resource1"), cond.GetAttribute("value2"));

                    // Items directly in the section and items inside an if in the section are read
                    // together in document order.
                    foreach (XmlElement item in section.SelectNodes("item | if/item"))
                    {
                        cond = (XmlElement)item.ParentNode;
                        bool bConditioned = cond.Name == "if";
                        string strCondition = cond.GetAttribute("condition");
                        string strCondResource = cond.GetAttribute("resource1");
                        string strCondValue = cond.GetAttribute("value2");
                        string strAlignment = item.GetAttribute("alignment");
                        string strResource = item.GetAttribute("resource");
                        // A missing id becomes -1, the value for which the save leaves id out.
                        int id = item.HasAttribute("id") ? Convert.ToInt32(item.GetAttribute("id")) : -1;
                        int width = Convert.ToInt32(item.GetAttribute("width"));
                        int height = Convert.ToInt32(item.GetAttribute("height"));
                        int y = Convert.ToInt32(item.GetAttribute("y"));
                        // The save writes the middle or the right edge for these alignments.
                        int x = Convert.ToInt32(item.GetAttribute("x"));
                        // Undoes the shift written by the save: a centered item with width 100
                        // saved at x 90 is rebuilt at 40, the same integer halving as on save.
                        if (strAlignment == "center")
                            x -= width / 2;
                        else if (strAlignment == "right")
                            x -= width;

                        // Elements with any other type value are skipped without notice.
                        switch (item.GetAttribute("type"))
                        {
                            case "label":
                                // The font string is passed whole, e.g. "Arial Bold 10", and the
                                // label text is the element's inner text.
                                NewLabel(item.InnerText, strAlignment, item.GetAttribute("font"), width, height, x, y
                                    , bConditioned, strCondition, strCondResource, strCondValue);
                                break;
                            case "field":
                                NewEntry(strResource, id, strAlignment, item.GetAttribute("font"), width, height, x, y
                                    , bConditioned, strCondition, strCondResource, strCondValue);
                                break;
                            case "shape":
                                // Shapes need a numeric line_width attribute, or Convert.ToInt32
                                // throws.
                                NewShape(strResource, id, strAlignment, Convert.ToInt32(item.GetAttribute("line_width")), width, height, x, y
                                    , bConditioned, strCondition, strCondResource, strCondValue);
                                break;
                            case "logo":
                                NewLogo(strResource, strAlignment, id, width, height, x, y
                                    , bConditioned, strCondition, strCondResource, strCondValue);
                                break;
                            case "seal":
                                NewSeal(strResource, strAlignment, id, width, height, x, y
                                    , bConditioned, strCondition, strCondResource, strCondValue);
                                break;
                            case "barcode":
                                // Barcodes also get their orientation and barcode_type strings
                                // back.
                                NewBarcode(strResource, strAlignment, item.GetAttribute("orientation"), item.GetAttribute("barcode_type"), id, width, height, x, y
                                    , bConditioned, strCondition, strCondResource, strCondValue);
                                break;
                        }
                    }
                }
            }
            finally
            {
                m_bOpening = false;
            }
        }

        private void SalirToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Closes the main form.
            Close();
        }
    }
}

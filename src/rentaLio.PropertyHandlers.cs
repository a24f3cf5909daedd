/*
 * Event handlers that copy edits from the property panel onto the layout items that are currently
 * selected, and onto the selected document section. Each widget handler walks m_iItemSelected,
 * whose entries carry a type and an idx into m_lstLabels, m_lstPictures or m_lstBoxes, and writes
 * the control's value into the matching item. Label and text-box entries share m_lstLabels. Widget
 * handlers do nothing while m_bMoused or m_bOpening is set (m_bIgnoreChange for position), whereas
 * section handlers store only while m_bMoused is set, which the section Enter and Leave handlers
 * toggle. Record items are copied to a local, changed and stored back into their list slot, and
 * visible changes end with a one-pixel size nudge.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace rentaLio
{
    public partial class rentaLio : Form
    {
        /// <summary>
        /// Moves the whole selection sideways so that its leftmost item lands on the X value from
        /// widget_xpos_num, scaled by 8 pixels per unit. Every item and the selection frame shift
        /// by the same amount, so their spacing is kept. Example: items at X 40 and 100 with a
        /// value of 10 give pos_x 80 and pos_dif_x -40, so the items move to 80 and 140.
        /// </summary>
        private void Widget_posX_ValueChanged(object sender, EventArgs e)
        {
            Control c = (Control)sender;
            // Starts high so the first selected item's X replaces it; after the first loop it
            // holds the smallest X in the selection.
            Decimal min_x = new Decimal(9000);
            Decimal pos_x = 0;
            Decimal pos_dif_x = 0;
            // While either flag is set, values written into the numeric box leave the items where
            // they are.
            if (!m_bMoused && !m_bIgnoreChange)
            {
                for (int i = 0; i < m_iItemSelected.Count(); i++)
                {
                    if (m_iItemSelected[i].type == types_items.lbl || m_iItemSelected[i].type == types_items.txtbox)
                        c = m_lstLabels[m_iItemSelected[i].idx].widget;
                    else if (m_iItemSelected[i].type == types_items.picture)
                        c = m_lstPictures[m_iItemSelected[i].idx].widget;
                    else if (m_iItemSelected[i].type == types_items.box)
                        c = m_lstBoxes[m_iItemSelected[i].idx].widget;
                    // Only X is compared; the selection's left edge is the smallest X of all
                    // selected controls.
                    if (c.Location.X < min_x)
                        min_x = c.Location.X;
                }
                // The numeric value counts in units of 8 pixels.
                pos_x = widget_xpos_num.Value * 8;
                // Positive when the selection must move left, negative when it must move right; it
                // is subtracted from every X below.
                pos_dif_x = min_x - pos_x;
                for (int i = 0; i < m_iItemSelected.Count(); i++)
                {
                    if (m_iItemSelected[i].type == types_items.lbl || m_iItemSelected[i].type == types_items.txtbox)
                        c = m_lstLabels[m_iItemSelected[i].idx].widget;
                    else if (m_iItemSelected[i].type == types_items.picture)
                        c = m_lstPictures[m_iItemSelected[i].idx].widget;
                    else if (m_iItemSelected[i].type == types_items.box)
                        c = m_lstBoxes[m_iItemSelected[i].idx].widget;
                    // Only X changes; each control keeps its Y.
                    c.Location = new Point(Convert.ToInt32(c.Location.X - pos_dif_x), c.Location.Y);
                    // Growing by one pixel and shrinking back leaves the size as it was but passes
                    // through two size changes, which makes the control lay out and repaint at its
                    // new place.
                    c.Size = new Size(c.Size.Width + 1, c.Size.Height + 1);
                    c.Size = new Size(c.Size.Width - 1, c.Size.Height - 1);
                }
                // The selection frame m_selectedBox gets the same offset so it stays around the
                // moved items.
                m_selectedBox.Location = new Point(Convert.ToInt32(m_selectedBox.Location.X - pos_dif_x), m_selectedBox.Location.Y);
                m_selectedBox.Size = new Size(m_selectedBox.Size.Width + 1, m_selectedBox.Size.Height + 1);
                m_selectedBox.Size = new Size(m_selectedBox.Size.Width - 1, m_selectedBox.Size.Height - 1);
            }
        }

        /// <summary>
        /// Vertical counterpart of Widget_posX_ValueChanged: the topmost selected item is placed at
        /// widget_ypos_num times 8 and the rest follow by the same offset. Example: tops at 16 and
        /// 50 with a value of 4 give pos_y 32 and pos_dif_y -16, so they move to 32 and 66.
        /// </summary>
        private void Widget_posY_ValueChanged(object sender, EventArgs e)
        {
            Control c = (Control)sender;
            // Same high start as min_x; after the loop it holds the smallest Y.
            Decimal min_y = new Decimal(9000);
            Decimal pos_y = 0;
            Decimal pos_dif_y = 0;
            if (!m_bMoused && !m_bIgnoreChange)
            {
                for (int i = 0; i < m_iItemSelected.Count(); i++)
                {
                    if (m_iItemSelected[i].type == types_items.lbl || m_iItemSelected[i].type == types_items.txtbox)
                        c = m_lstLabels[m_iItemSelected[i].idx].widget;
                    else if (m_iItemSelected[i].type == types_items.picture)
                        c = m_lstPictures[m_iItemSelected[i].idx].widget;
                    else if (m_iItemSelected[i].type == types_items.box)
                        c = m_lstBoxes[m_iItemSelected[i].idx].widget;
                    if (c.Location.Y < min_y)
                        min_y = c.Location.Y;
                }
                pos_y = widget_ypos_num.Value * 8;
                // Subtracting this from each Y shifts the selection so that its top edge equals
                // pos_y.
                pos_dif_y = min_y - pos_y;
                for (int i = 0; i < m_iItemSelected.Count(); i++)
                {
                    if (m_iItemSelected[i].type == types_items.lbl || m_iItemSelected[i].type == types_items.txtbox)
                        c = m_lstLabels[m_iItemSelected[i].idx].widget;
                    else if (m_iItemSelected[i].type == types_items.picture)
                        c = m_lstPictures[m_iItemSelected[i].idx].widget;
                    else if (m_iItemSelected[i].type == types_items.box)
                        c = m_lstBoxes[m_iItemSelected[i].idx].widget;
                    // Only Y changes; each control keeps its X.
                    c.Location = new Point(c.Location.X, Convert.ToInt32(c.Location.Y - pos_dif_y));
                    c.Size = new Size(c.Size.Width + 1, c.Size.Height + 1);
                    c.Size = new Size(c.Size.Width - 1, c.Size.Height - 1);
                }
                // Keeps the selection frame aligned with the shifted items.
                m_selectedBox.Location = new Point(m_selectedBox.Location.X, Convert.ToInt32(m_selectedBox.Location.Y - pos_dif_y));
                m_selectedBox.Size = new Size(m_selectedBox.Size.Width + 1, m_selectedBox.Size.Height + 1);
                m_selectedBox.Size = new Size(m_selectedBox.Size.Width - 1, m_selectedBox.Size.Height - 1);
            }
        }

        /// <summary>
        /// Copies the text box into the Text of every selected plain label; text-box entries are
        /// left as they are here.
        /// </summary>
        private void Widget_text_txtbox_TextChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < m_iItemSelected.Count(); i++)
            {
                // The flag check sits inside the loop, so while m_bMoused or m_bOpening is set the
                // loop still runs but changes nothing.
                if (!m_bMoused && !m_bOpening)
                {
                    if (m_iItemSelected[i].type == types_items.lbl)
                    {
                        m_lstLabels[m_iItemSelected[i].idx].widget.Text = widget_text_txtbox.Text;
                        // Size nudge so the label lays out and repaints with its new text.
                        m_lstLabels[m_iItemSelected[i].idx].widget.Size = new Size(m_lstLabels[m_iItemSelected[i].idx].widget.Size.Width + 1, m_lstLabels[m_iItemSelected[i].idx].widget.Size.Height + 1);
                        m_lstLabels[m_iItemSelected[i].idx].widget.Size = new Size(m_lstLabels[m_iItemSelected[i].idx].widget.Size.Width - 1, m_lstLabels[m_iItemSelected[i].idx].widget.Size.Height - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Sets bold on every selected label or text-box item when the bold button is checked, and
        /// regular style otherwise; pictures and boxes are skipped by the continue. Checking bold
        /// also clears the italic button, keeping the two styles exclusive.
        /// </summary>
        private void Widget_fontbold_chkbtn_Clicked(object sender, EventArgs e)
        {
            for (int i = 0; i < m_iItemSelected.Count(); i++)
            {
                if (m_iItemSelected[i].type != types_items.lbl && m_iItemSelected[i].type != types_items.txtbox) continue;
                if (widget_fontbold_chkbtn.Checked == true)
                {
                    // The italic button is unchecked before the bold font is set, so any style its
                    // own handlers apply in response is replaced by the bold font on the next
                    // line.
                    widget_fontitalic_chkbtn.Checked = false;
                    // new Font(font, style) keeps family and size and replaces the whole style, so
                    // any italic on the item is dropped.
                    m_lstLabels[m_iItemSelected[i].idx].widget.Font = new Font(m_lstLabels[m_iItemSelected[i].idx].widget.Font, FontStyle.Bold);
                    m_lstLabels[m_iItemSelected[i].idx].widget.Size = new Size(m_lstLabels[m_iItemSelected[i].idx].widget.Size.Width + 1, m_lstLabels[m_iItemSelected[i].idx].widget.Size.Height + 1);
                    m_lstLabels[m_iItemSelected[i].idx].widget.Size = new Size(m_lstLabels[m_iItemSelected[i].idx].widget.Size.Width - 1, m_lstLabels[m_iItemSelected[i].idx].widget.Size.Height - 1);
                }
                else
                {
                    // Unchecking gives regular rather than merely non-bold, so the item loses
                    // every style flag.
                    m_lstLabels[m_iItemSelected[i].idx].widget.Font = new Font(m_lstLabels[m_iItemSelected[i].idx].widget.Font, FontStyle.Regular);
                    m_lstLabels[m_iItemSelected[i].idx].widget.Size = new Size(m_lstLabels[m_iItemSelected[i].idx].widget.Size.Width + 1, m_lstLabels[m_iItemSelected[i].idx].widget.Size.Height + 1);
                    m_lstLabels[m_iItemSelected[i].idx].widget.Size = new Size(m_lstLabels[m_iItemSelected[i].idx].widget.Size.Width - 1, m_lstLabels[m_iItemSelected[i].idx].widget.Size.Height - 1);
                }
            }
        }

        /// <summary>
        /// Italic counterpart of the bold handler: checked italic sets the italic style and clears
        /// the bold button, unchecked sets regular style on every selected label or text-box item.
        /// </summary>
        private void Widget_fontitalic_chkbtn_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < m_iItemSelected.Count(); i++)
            {
                if (m_iItemSelected[i].type != types_items.lbl && m_iItemSelected[i].type != types_items.txtbox) continue;
                if (widget_fontitalic_chkbtn.Checked == true)
                {
                    // Bold is cleared before the italic font is set, so the italic font on the
                    // next line is the style that remains.
                    widget_fontbold_chkbtn.Checked = false;
                    m_lstLabels[m_iItemSelected[i].idx].widget.Font = new Font(m_lstLabels[m_iItemSelected[i].idx].widget.Font, FontStyle.Italic);
                    m_lstLabels[m_iItemSelected[i].idx].widget.Size = new Size(m_lstLabels[m_iItemSelected[i].idx].widget.Size.Width + 1, m_lstLabels[m_iItemSelected[i].idx].widget.Size.Height + 1);
                    m_lstLabels[m_iItemSelected[i].idx].widget.Size = new Size(m_lstLabels[m_iItemSelected[i].idx].widget.Size.Width - 1, m_lstLabels[m_iItemSelected[i].idx].widget.Size.Height - 1);
                }
                else
                {
                    m_lstLabels[m_iItemSelected[i].idx].widget.Font = new Font(m_lstLabels[m_iItemSelected[i].idx].widget.Font, FontStyle.Regular);
                    m_lstLabels[m_iItemSelected[i].idx].widget.Size = new Size(m_lstLabels[m_iItemSelected[i].idx].widget.Size.Width + 1, m_lstLabels[m_iItemSelected[i].idx].widget.Size.Height + 1);
                    m_lstLabels[m_iItemSelected[i].idx].widget.Size = new Size(m_lstLabels[m_iItemSelected[i].idx].widget.Size.Width - 1, m_lstLabels[m_iItemSelected[i].idx].widget.Size.Height - 1);
                }
            }
        }

        /// <summary>
        /// Same steps as Widget_fontitalic_chkbtn_CheckedChanged, run from the italic button's
        /// click; the result depends only on its Checked state at that moment.
        /// </summary>
        private void Widget_fontitalic_chkbtn_Clicked(object sender, EventArgs e)
        {
            for (int i = 0; i < m_iItemSelected.Count(); i++)
            {
                if (m_iItemSelected[i].type != types_items.lbl && m_iItemSelected[i].type != types_items.txtbox) continue;
                if (widget_fontitalic_chkbtn.Checked == true)
                {
                    widget_fontbold_chkbtn.Checked = false;
                    m_lstLabels[m_iItemSelected[i].idx].widget.Font = new Font(m_lstLabels[m_iItemSelected[i].idx].widget.Font, FontStyle.Italic);
                    m_lstLabels[m_iItemSelected[i].idx].widget.Size = new Size(m_lstLabels[m_iItemSelected[i].idx].widget.Size.Width + 1, m_lstLabels[m_iItemSelected[i].idx].widget.Size.Height + 1);
                    m_lstLabels[m_iItemSelected[i].idx].widget.Size = new Size(m_lstLabels[m_iItemSelected[i].idx].widget.Size.Width - 1, m_lstLabels[m_iItemSelected[i].idx].widget.Size.Height - 1);
                }
                else
                {
                    m_lstLabels[m_iItemSelected[i].idx].widget.Font = new Font(m_lstLabels[m_iItemSelected[i].idx].widget.Font, FontStyle.Regular);
                    m_lstLabels[m_iItemSelected[i].idx].widget.Size = new Size(m_lstLabels[m_iItemSelected[i].idx].widget.Size.Width + 1, m_lstLabels[m_iItemSelected[i].idx].widget.Size.Height + 1);
                    m_lstLabels[m_iItemSelected[i].idx].widget.Size = new Size(m_lstLabels[m_iItemSelected[i].idx].widget.Size.Width - 1, m_lstLabels[m_iItemSelected[i].idx].widget.Size.Height - 1);
                }
            }
        }

        /// <summary>
        /// Stores the chosen size in font_size for every selected label or text-box item and draws
        /// it at 70 percent, truncated to whole points. Example: a value of 20 gives a 14 point
        /// font; since 20 + 3 = 23 exceeds a height of 16, the widget becomes 23 pixels tall and
        /// widget_height_num shows 23 / 8 = 2 by integer division.
        /// </summary>
        private void Widget_fontsize_num_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bMoused && !m_bOpening)
            {
                for (int i = 0; i < m_iItemSelected.Count(); i++)
                {
                    if (m_iItemSelected[i].type == types_items.lbl || m_iItemSelected[i].type == types_items.txtbox)
                    {
                        // The item is read into a local, edited, and written back at the same
                        // index below, so the list holds the new font_size.
                        label_item label = m_lstLabels[m_iItemSelected[i].idx];
                        label.font_size = Convert.ToInt32(widget_fontsize_num.Value);
                        // Family and style come from the current font; only the size changes.
                        label.widget.Font = new Font(label.widget.Font.FontFamily, (int)(label.font_size * 0.7), label.widget.Font.Style);
                        // The widget only grows: it is raised to font_size + 3 pixels when
                        // shorter, and a taller widget keeps its height.
                        if (label.font_size + 3 > m_lstLabels[m_iItemSelected[i].idx].widget.Size.Height)
                        {
                            m_lstLabels[m_iItemSelected[i].idx].widget.Size = new Size(m_lstLabels[m_iItemSelected[i].idx].widget.Size.Width, label.font_size + 3);
                            // Pixel height divided by 8 with integer division gives the numeric
                            // box's unit, matching the 8 pixel scale of the position boxes.
                            widget_height_num.Value = Convert.ToDecimal(m_lstLabels[m_iItemSelected[i].idx].widget.Size.Height/8);
                        }
                        m_lstLabels[m_iItemSelected[i].idx] = label;
                        // Refresh invalidates and redraws at once, before the size nudge below.
                        label.widget.Refresh();
                        label.widget.Update();
                        m_lstLabels[m_iItemSelected[i].idx].widget.Size = new Size(m_lstLabels[m_iItemSelected[i].idx].widget.Size.Width + 1, m_lstLabels[m_iItemSelected[i].idx].widget.Size.Height + 1);
                        m_lstLabels[m_iItemSelected[i].idx].widget.Size = new Size(m_lstLabels[m_iItemSelected[i].idx].widget.Size.Width - 1, m_lstLabels[m_iItemSelected[i].idx].widget.Size.Height - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the chosen font family on every selected label or text-box item, keeping size and
        /// style, and records the family name in the item's font field.
        /// </summary>
        private void Widget_font_cmbbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_bMoused && !m_bOpening)
            {
                for (int i = 0; i < m_iItemSelected.Count(); i++)
                {
                    if (m_iItemSelected[i].type == types_items.lbl || m_iItemSelected[i].type == types_items.txtbox)
                    {
                        label_item label = m_lstLabels[m_iItemSelected[i].idx];
                        label.font = widget_font_cmbbox.SelectedItem.ToString();
                        // Takes the widget's current rendered size, so the 70 percent scaling
                        // applied by the font size handler stays in place.
                        label.widget.Font = new Font(widget_font_cmbbox.SelectedItem.ToString(), label.widget.Font.Size, label.widget.Font.Style);
                        m_lstLabels[m_iItemSelected[i].idx] = label;
                        // The nudge goes through the local copy's widget reference, which is the
                        // same control the list slot refers to.
                        label.widget.Size = new Size(label.widget.Size.Width + 1, label.widget.Size.Height + 1);
                        label.widget.Size = new Size(label.widget.Size.Width - 1, label.widget.Size.Height - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Applies the checked alignment button to every selected item: labels and text boxes get a
        /// ContentAlignment on the widget, pictures get a lowercase name stored in alignment. The
        /// buttons are tested in the order left, center, right, so if more than one is checked the
        /// last of them in that order wins.
        /// </summary>
        private void Widget_align_chkbtn_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_bMoused && !m_bOpening)
            {
                for (int i = 0; i < m_iItemSelected.Count(); i++)
                {
                    if (m_iItemSelected[i].type == types_items.lbl || m_iItemSelected[i].type == types_items.txtbox)
                    {
                        // Vertical alignment is always top; only the horizontal part follows the
                        // buttons.
                        if (widget_alignleft_chkbtn.Checked == true)
                            m_lstLabels[m_iItemSelected[i].idx].widget.TextAlign = ContentAlignment.TopLeft;
                        if (widget_aligncenter_chkbtn.Checked == true)
                            m_lstLabels[m_iItemSelected[i].idx].widget.TextAlign = ContentAlignment.TopCenter;
                        if (widget_alignright_chkbtn.Checked == true)
                            m_lstLabels[m_iItemSelected[i].idx].widget.TextAlign = ContentAlignment.TopRight;
                        m_lstLabels[m_iItemSelected[i].idx].widget.Size = new Size(m_lstLabels[m_iItemSelected[i].idx].widget.Size.Width + 1, m_lstLabels[m_iItemSelected[i].idx].widget.Size.Height + 1);
                        m_lstLabels[m_iItemSelected[i].idx].widget.Size = new Size(m_lstLabels[m_iItemSelected[i].idx].widget.Size.Width - 1, m_lstLabels[m_iItemSelected[i].idx].widget.Size.Height - 1);
                    }
                    else if (m_iItemSelected[i].type == types_items.picture)
                    {
                        if (widget_alignleft_chkbtn.Checked == true)
                        {
                            picture_item picture = m_lstPictures[m_iItemSelected[i].idx];
                            // HorizontalAlignment.Left.ToString().ToLower() yields "left", so
                            // pictures store "left", "center" or "right".
                            picture.alignment = HorizontalAlignment.Left.ToString().ToLower();
                            // Only the stored alignment changes; the picture widget itself is not
                            // touched.
                            m_lstPictures[m_iItemSelected[i].idx] = picture;
                        }
                        if (widget_aligncenter_chkbtn.Checked == true)
                        {
                            picture_item picture = m_lstPictures[m_iItemSelected[i].idx];
                            picture.alignment = HorizontalAlignment.Center.ToString().ToLower();
                            m_lstPictures[m_iItemSelected[i].idx] = picture;
                        }
                        if (widget_alignright_chkbtn.Checked == true)
                        {
                            picture_item picture = m_lstPictures[m_iItemSelected[i].idx];
                            picture.alignment = HorizontalAlignment.Right.ToString().ToLower();
                            m_lstPictures[m_iItemSelected[i].idx] = picture;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Binds the selected field name: text-box items show it as their text, and pictures store
        /// it as their resource. Plain labels and boxes ignore it.
        /// </summary>
        private void Widget_field_cmbbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_bMoused && !m_bOpening)
            {
                for (int i = 0; i < m_iItemSelected.Count(); i++)
                {
                    if (m_iItemSelected[i].type == types_items.txtbox)
                    {
                        // ResetText returns Text to its default before the field name is written.
                        m_lstLabels[m_iItemSelected[i].idx].widget.ResetText();
                        m_lstLabels[m_iItemSelected[i].idx].widget.Text = widget_field_cmbbx.SelectedItem.ToString();
                        m_lstLabels[m_iItemSelected[i].idx].widget.Size = new Size(m_lstLabels[m_iItemSelected[i].idx].widget.Size.Width + 1, m_lstLabels[m_iItemSelected[i].idx].widget.Size.Height + 1);
                        m_lstLabels[m_iItemSelected[i].idx].widget.Size = new Size(m_lstLabels[m_iItemSelected[i].idx].widget.Size.Width - 1, m_lstLabels[m_iItemSelected[i].idx].widget.Size.Height - 1);
                    }
                    if (m_iItemSelected[i].type == types_items.picture)
                    {
                        picture_item picture = m_lstPictures[m_iItemSelected[i].idx];
                        // Only the stored resource changes; the picture's image stays as it is.
                        picture.resource = widget_field_cmbbx.SelectedItem.ToString();
                        m_lstPictures[m_iItemSelected[i].idx] = picture;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the picture kind of every selected picture from the combo index and swaps in a
        /// matching placeholder image from the project resources. The cast turns the combo's item
        /// position into a types_pictures value, so both must list the kinds in the same order.
        /// </summary>
        private void Widget_type_cmbbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_bMoused && !m_bOpening)
            {
                for (int i = 0; i < m_iItemSelected.Count(); i++)
                {
                    if (m_iItemSelected[i].type == types_items.picture)
                    {
                        picture_item picture = m_lstPictures[m_iItemSelected[i].idx];
                        picture.pic_type = (types_pictures)widget_type_cmbbx.SelectedIndex;
                        switch (picture.pic_type)
                        {
                            // Logo keeps the widget's current size; only the image is replaced. A
                            // kind without a case here changes pic_type but leaves size and image
                            // as they were.
                            case types_pictures.logo:
                                picture.widget.Image = global::rentaLio.Properties.Resources.logo_background;
                                break;
                            case types_pictures.seal:
                                // Seal and barcode get fixed sizes, 64 by 64 and 240 by 120
                                // pixels, before the image is set.
                                picture.widget.Size = new Size(64, 64);
                                picture.widget.Image = global::rentaLio.Properties.Resources.seal_background;
                                break;
                            case types_pictures.barcode:
                                picture.widget.Size = new Size(240, 120);
                                picture.widget.Image = global::rentaLio.Properties.Resources.barcode_background;
                                break;
                        }
                        m_lstPictures[m_iItemSelected[i].idx] = picture;
                    }
                }
            }
        }

        /// <summary>
        /// For selected pictures already of barcode kind, records the barcode type and derives the
        /// resource key from it. Example: an item "qr" gives barcode_type "qr" and resource
        /// "header.QR".
        /// </summary>
        private void Widget_codebar_cmbbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_bMoused && !m_bOpening)
            {
                for (int i = 0; i < m_iItemSelected.Count(); i++)
                {
                    if (m_iItemSelected[i].type == types_items.picture)
                    {
                        // Pictures of other kinds keep their settings, so the type combo must be
                        // set to barcode first.
                        if(m_lstPictures[m_iItemSelected[i].idx].pic_type == types_pictures.barcode)
                        {
                            picture_item picture = m_lstPictures[m_iItemSelected[i].idx];
                            picture.barcode_type = widget_codebar_cmbbx.SelectedItem.ToString();
                            picture.resource = "header." + widget_codebar_cmbbx.SelectedItem.ToString().ToUpper();
                            m_lstPictures[m_iItemSelected[i].idx] = picture;
                            // Selects the derived key in the field combo box so the panel shows
                            // the resource just stored.
                            widget_field_cmbbx.SelectedItem = m_lstPictures[m_iItemSelected[i].idx].resource;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the orientation text chosen in widget_orientation_cmbbox on each selected label,
        /// text-box or picture item. Unlike most handlers here it checks only m_bMoused, so it also
        /// stores values while m_bOpening is set.
        /// </summary>
        private void Widget_orientation_cmbbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_bMoused)
            {
                for (int i = 0; i < m_iItemSelected.Count(); i++)
                {
                    if (m_iItemSelected[i].type == types_items.lbl || m_iItemSelected[i].type == types_items.txtbox)
                    {
                        label_item label = m_lstLabels[m_iItemSelected[i].idx];
                        switch (widget_condition_cmbbox.SelectedIndex)
                        {
                            case 0:
                                label.orientation = "horizontal";
                                break;
                            case 1:
                                label.orientation = "vertical";
                                break;
                        }
                        // This assignment runs after the switch, so the item's orientation ends as
                        // the selected item's text.
                        label.orientation = widget_orientation_cmbbox.SelectedItem.ToString();
                        m_lstLabels[m_iItemSelected[i].idx] = label;
                    }
                    else if (m_iItemSelected[i].type == types_items.picture)
                    {
                        picture_item picture = m_lstPictures[m_iItemSelected[i].idx];
                        picture.orientation = widget_orientation_cmbbox.SelectedItem.ToString();
                        m_lstPictures[m_iItemSelected[i].idx] = picture;
                    }
                }
            }
        }

        /// <summary>
        /// Assigns the numeric id to selected text-box items, in the field id, and to pictures, in
        /// the field widget_id; plain labels and boxes keep theirs.
        /// </summary>
        private void Widget_id_txtbox_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bMoused && !m_bOpening)
            {
                for (int i = 0; i < m_iItemSelected.Count(); i++)
                {
                    if (m_iItemSelected[i].type == types_items.txtbox)
                    {
                        label_item label = m_lstLabels[m_iItemSelected[i].idx];
                        // Convert.ToInt32 rounds a decimal to the nearest integer, with halves
                        // going to the even neighbour.
                        label.id = Convert.ToInt32(widget_id_txtbox.Value);
                        m_lstLabels[m_iItemSelected[i].idx] = label;
                    }
                    if (m_iItemSelected[i].type == types_items.picture)
                    {
                        picture_item picture = m_lstPictures[m_iItemSelected[i].idx];
                        picture.widget_id = Convert.ToInt32(widget_id_txtbox.Value);
                        m_lstPictures[m_iItemSelected[i].idx] = picture;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the full condition on each selected label, text-box or picture item from three
        /// controls at once: the condition kind, the field combo and the value text. cond_enable is
        /// true for any index other than cond_none, and the index is mapped to "none", "equal" or
        /// "not equal".
        /// </summary>
        private void Widget_condition_cmbbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_bMoused && !m_bOpening)
            {
                for (int i = 0; i < m_iItemSelected.Count(); i++)
                {
                    if (m_iItemSelected[i].type == types_items.lbl || m_iItemSelected[i].type == types_items.txtbox)
                    {
                        label_item label = m_lstLabels[m_iItemSelected[i].idx];
                        label.cond_enable = widget_condition_cmbbox.SelectedIndex != (int)cond_type.cond_none;
                        // Field and value are copied here too, so an item gets a complete
                        // condition even when only the kind was changed.
                        label.cond_resource = widget_fieldcond_cmbbox.SelectedItem.ToString();
                        // An index outside the three cond_type values leaves condition as it was,
                        // while cond_enable is still set true.
                        switch (widget_condition_cmbbox.SelectedIndex)
                        {
                            case (int)cond_type.cond_none:
                                label.condition = "none";
                                break;
                            case (int)cond_type.cond_equal:
                                label.condition = "equal";
                                break;
                            case (int)cond_type.cond_not_equal:
                                label.condition = "not equal";
                                break;
                        }
                        label.cond_value = widget_valuecond_txtbox.Text;
                        m_lstLabels[m_iItemSelected[i].idx] = label;
                    }
                    else if (m_iItemSelected[i].type == types_items.picture)
                    {
                        picture_item picture = m_lstPictures[m_iItemSelected[i].idx];
                        picture.cond_enable = widget_condition_cmbbox.SelectedIndex != (int)cond_type.cond_none;
                        picture.cond_resource = widget_fieldcond_cmbbox.SelectedItem.ToString();
                        switch (widget_condition_cmbbox.SelectedIndex)
                        {
                            case (int)cond_type.cond_none:
                                picture.condition = "none";
                                break;
                            case (int)cond_type.cond_equal:
                                picture.condition = "equal";
                                break;
                            case (int)cond_type.cond_not_equal:
                                picture.condition = "not equal";
                                break;
                        }
                        picture.cond_value = widget_valuecond_txtbox.Text;
                        m_lstPictures[m_iItemSelected[i].idx] = picture;
                    }
                }
            }
        }

        /// <summary>
        /// Updates only cond_resource on the selected items; the condition kind and value keep what
        /// each item already held.
        /// </summary>
        private void Widget_fieldcond_cmbbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_bMoused && !m_bOpening)
            {
                for (int i = 0; i < m_iItemSelected.Count(); i++)
                {
                    if (m_iItemSelected[i].type == types_items.lbl || m_iItemSelected[i].type == types_items.txtbox)
                    {
                        label_item label = m_lstLabels[m_iItemSelected[i].idx];
                        label.cond_resource = widget_fieldcond_cmbbox.SelectedItem.ToString();
                        m_lstLabels[m_iItemSelected[i].idx] = label;
                    }
                    else if (m_iItemSelected[i].type == types_items.picture)
                    {
                        picture_item picture = m_lstPictures[m_iItemSelected[i].idx];
                        picture.cond_resource = widget_fieldcond_cmbbox.SelectedItem.ToString();
                        m_lstPictures[m_iItemSelected[i].idx] = picture;
                    }
                }
            }
        }

        /// <summary>
        /// Updates only cond_value from the text box, on every change of its text.
        /// </summary>
        private void Widget_valuecond_txtbox_TextChanged(object sender, EventArgs e)
        {
            if (!m_bMoused && !m_bOpening)
            {
                for (int i = 0; i < m_iItemSelected.Count(); i++)
                {
                    if (m_iItemSelected[i].type == types_items.lbl || m_iItemSelected[i].type == types_items.txtbox)
                    {
                        label_item label = m_lstLabels[m_iItemSelected[i].idx];
                        label.cond_value = widget_valuecond_txtbox.Text;
                        m_lstLabels[m_iItemSelected[i].idx] = label;
                    }
                    else if (m_iItemSelected[i].type == types_items.picture)
                    {
                        picture_item picture = m_lstPictures[m_iItemSelected[i].idx];
                        picture.cond_value = widget_valuecond_txtbox.Text;
                        m_lstPictures[m_iItemSelected[i].idx] = picture;
                    }
                }
            }
        }

        /// <summary>
        /// The section handlers read and write m_lstSections at
        /// document_sections_tabs.SelectedIndex, so that list must stay in step with the tab order.
        /// This one stores the value text and, when the field combo has a selection, the field
        /// name; with no selection cond_resource is left unchanged.
        /// </summary>
        private void Section_fieldcond_cmbbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The reverse of the widget guard: changes are stored only while m_bMoused is set, and
            // only when at least one section exists.
            if (m_bMoused && !m_bOpening && m_lstSections.Count() > 0)
            {
                section_item section = m_lstSections[document_sections_tabs.SelectedIndex];
                section.cond_value = section_valuecond_txtbox.Text;
                if (section_fieldcond_cmbbox.SelectedItem != null)
                    section.cond_resource = section_fieldcond_cmbbox.SelectedItem.ToString();
                m_lstSections[document_sections_tabs.SelectedIndex] = section;
            }
        }

        private void Section_condition_cmbbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bMoused && !m_bOpening && m_lstSections.Count() > 0)
            {
                section_item section = m_lstSections[document_sections_tabs.SelectedIndex];
                // Same mapping as for widgets: enabled unless cond_none, with the kind written as
                // "none", "equal" or "not equal".
                section.cond_enable = section_condition_cmbbox.SelectedIndex != (int)cond_type.cond_none;
                // Field and value text are taken along so the stored condition is complete.
                section.cond_resource = section_fieldcond_cmbbox.SelectedItem.ToString();
                switch (section_condition_cmbbox.SelectedIndex)
                {
                    case (int)cond_type.cond_none:
                        section.condition = "none";
                        break;
                    case (int)cond_type.cond_equal:
                        section.condition = "equal";
                        break;
                    case (int)cond_type.cond_not_equal:
                        section.condition = "not equal";
                        break;
                }
                section.cond_value = section_valuecond_txtbox.Text;
                m_lstSections[document_sections_tabs.SelectedIndex] = section;
            }
        }

        /// <summary>
        /// Stores the value text on the current section as it is typed.
        /// </summary>
        private void Section_valuecond_txtbox_TextChanged(object sender, EventArgs e)
        {
            if (m_bMoused && !m_bOpening && m_lstSections.Count() > 0)
            {
                section_item section = m_lstSections[document_sections_tabs.SelectedIndex];
                section.cond_value = section_valuecond_txtbox.Text;
                m_lstSections[document_sections_tabs.SelectedIndex] = section;
            }
        }

        /// <summary>
        /// The section condition controls store their edits only while m_bMoused is set, that is
        /// while one of them has the focus.
        /// </summary>
        private void Section_cmbbox_Enter(object sender, EventArgs e)
        {
            m_bMoused = true;
        }

        private void Section_cmbbox_Leave(object sender, EventArgs e)
        {
            // Clearing the flag on Leave means changes to the section controls made while none of
            // them has focus leave m_lstSections unchanged.
            m_bMoused = false;
        }

        /// <summary>
        /// Choosing a section type other than index 0 presets the section: its name and condition
        /// value become the type text, the field combo goes to its first item and the condition to
        /// equal, and the resulting condition is written to the current section. Index 0 changes
        /// nothing.
        /// </summary>
        private void Section_type_cmbbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(section_type_cmbbox.SelectedIndex > 0)
            {
                // Any section handler raised by these control writes stores only while m_bMoused
                // is set; the section is written explicitly below either way.
                section_name_txtbox.Text = section_type_cmbbox.SelectedItem.ToString();
                section_valuecond_txtbox.Text = section_type_cmbbox.SelectedItem.ToString();
                section_fieldcond_cmbbox.SelectedIndex = 0;
                section_condition_cmbbox.SelectedIndex = (int)cond_type.cond_equal;
                // There is no m_bMoused or count check here, so the tab index must point to an
                // existing section.
                section_item section = m_lstSections[document_sections_tabs.SelectedIndex];
                // The condition combo was just set to cond_equal, so cond_enable becomes true and
                // the switch picks "equal".
                section.cond_enable = section_condition_cmbbox.SelectedIndex != (int)cond_type.cond_none;
                section.cond_resource = section_fieldcond_cmbbox.SelectedItem.ToString();
                switch (section_condition_cmbbox.SelectedIndex)
                {
                    case (int)cond_type.cond_none:
                        section.condition = "none";
                        break;
                    case (int)cond_type.cond_equal:
                        section.condition = "equal";
                        break;
                    case (int)cond_type.cond_not_equal:
                        section.condition = "not equal";
                        break;
                }
                section.cond_value = section_valuecond_txtbox.Text;
                m_lstSections[document_sections_tabs.SelectedIndex] = section;
            }
        }
    }
}

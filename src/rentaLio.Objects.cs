/*
 * Handlers that put new items on the current section tab of a form editor, then resize or restyle
 * whatever is selected. Every add handler follows one path: it turns the old selection black and
 * empties m_iItemSelected, then lifts the m_selectedBox overlay off the section. It then builds
 * and wires a widget, appends it to m_lstLabels, m_lstBoxes or m_lstPictures and to the section's
 * controls, and records it as the only selection. Last, it fits the overlay to the widget and puts
 * the overlay back. A selection entry holds a type plus an index into the matching list, and panel
 * numbers map to pixels at a factor of 8.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Xml.Serialization;

namespace rentaLio
{
    public partial class rentaLio : Form
    {
        /// <summary>
        /// Adds a text field bound to the first entry of m_collLine, selects it alone and loads its
        /// settings into the property panel. m_collLine must hold at least one item, since each
        /// SelectedIndex = 0 below throws ArgumentOutOfRangeException on an empty list.
        /// </summary>
        private void Shortcut_addentry_Click(object sender, EventArgs e)
        {
            label_item new_label = new label_item();

            item_selected tmp_selected_item = new item_selected();

            // An entry's type picks the list its idx points into, and lbl and txtbox both live in
            // m_lstLabels. Setting ForeColor back to black undoes the green that marks a selected
            // item further down.
            for (int i = 0; i < m_iItemSelected.Count(); i++)
            {
                if (m_iItemSelected[i].type == types_items.lbl || m_iItemSelected[i].type == types_items.txtbox)
                    m_lstLabels[m_iItemSelected[i].idx].widget.ForeColor = Color.Black;
                else if (m_iItemSelected[i].type == types_items.picture)
                    m_lstPictures[m_iItemSelected[i].idx].widget.ForeColor = Color.Black;
                else if (m_iItemSelected[i].type == types_items.box)
                    m_lstBoxes[m_iItemSelected[i].idx].widget.ForeColor = Color.Black;
            }
            // Cleared before anything new is added, so the new item ends up as the only entry.
            m_iItemSelected.Clear();

            // The shared selection overlay is taken off the current section here and added back at
            // the end, once it has been moved and sized to the new widget.
            m_lstSections[document_sections_tabs.SelectedIndex].section.Controls.Remove(m_selectedBox);
            new_label.widget = new TransparentLabel();
            // section_id stores the tab index, and the same index is used to reach the matching
            // m_lstSections entry, so that list must follow the tab order.
            new_label.section_id = document_sections_tabs.SelectedIndex;

            new_label.widget.Visible = true;
            new_label.widget.BackColor = Color.Transparent;
            // The counter is raised before use, so the first label is named with 1. The loop
            // further down finds this label's index in m_lstLabels by this name.
            new_label.widget.Name = "txt_" + Convert.ToString(++m_iTxtCnt);
            // The widget is drawn at size 12 in its current family, while font and font_size
            // record the panel's current choices separately.
            new_label.widget.Font = new Font(new_label.widget.Font.FontFamily, 12, new_label.widget.Font.Style);
            new_label.font = widget_font_cmbbox.SelectedItem.ToString();
            new_label.font_size = Convert.ToInt32(widget_fontsize_num.Value);
            new_label.orientation = "horizontal";

            new_label.widget.TextAlign = ContentAlignment.TopLeft;
            new_label.widget.BorderStyle = BorderStyle.FixedSingle;
            new_label.widget.Cursor = Cursors.Arrow;
            // Replaces the Transparent back colour set above with opaque white.
            new_label.widget.BackColor = Color.FromArgb(255, 255, 255, 255);

            // The same drag, select and release handlers are wired to every kind of item added in
            // this file.
            new_label.widget.MouseMove += new MouseEventHandler(DragControl_Drag);
            new_label.widget.MouseDown += new MouseEventHandler(DragControl_MouseDown);
            new_label.widget.MouseDoubleClick += new MouseEventHandler(Widget_selected_Click);
            new_label.widget.MouseUp += new MouseEventHandler(DragControl_MouseUp);
            new_label.widget.MouseLeave += new EventHandler(DragControl_MouseLeave);

            new_label.type = types_items.txtbox;
            // This -1 is the value later loaded into widget_id_txtbox.
            new_label.id = -1;

            // The entry goes into the list before the section's controls, and the index search
            // below relies on it being in m_lstLabels.
            m_lstLabels.Add(new_label);
            m_lstSections[new_label.section_id].section.Controls.Add(new_label.widget);

            widget_field_cmbbx.Items.Clear();
            widget_field_cmbbx.Items.AddRange(m_collLine);
            // The field list is refilled and reset to its first entry here and twice more below,
            // each time ending on index 0.
            widget_field_cmbbx.SelectedIndex = 0;

            // The text shows the bound field name, which is the first m_collLine entry after the
            // refill above.
            new_label.widget.Text = widget_field_cmbbx.SelectedItem.ToString();

            new_label.widget.BorderStyle = BorderStyle.FixedSingle;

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
            widget_id_txtbox.Enabled = true;

            // Finds the new label by its generated name. With no break the last match wins, and
            // the new label is the last entry in the list.
            tmp_selected_item.type = types_items.txtbox;
            for (int i = 0; i < m_lstLabels.Count; i++)
            {
                if (m_lstLabels[i].widget.Name == new_label.widget.Name)
                {
                    tmp_selected_item.idx = i;
                    // These controls are set while m_iItemSelected is still empty, so any change
                    // handler that walks the selection has nothing to apply them to.
                    widget_fontsize_num.Value = m_lstLabels[i].font_size;
                    widget_font_cmbbox.SelectedItem = m_lstLabels[i].font;
                }
            }
            // From here on the new label is the selection that the panel handlers act on.
            m_iItemSelected.Add(tmp_selected_item);

            widget_field_cmbbx.Items.Clear();
            widget_field_cmbbx.Items.AddRange(m_collLine);
            widget_field_cmbbx.SelectedIndex = 0;

            // A bound text field takes its text from widget_field_cmbbx, so free text, line width,
            // item type and code type stay off. This handler is also the only one in this file
            // that enables the nine position buttons.
            widget_linewidth_num.Enabled = false;
            widget_text_txtbox.Enabled = false;
            widget_field_cmbbx.Enabled = true;
            widget_type_cmbbx.Enabled = false;
            widget_codebar_cmbbx.Enabled = false;

            widget_posBL_btn.Enabled = true;
            widget_posB_btn.Enabled = true;
            widget_posBR_btn.Enabled = true;
            widget_posTL_btn.Enabled = true;
            widget_posT_btn.Enabled = true;
            widget_posTR_btn.Enabled = true;
            widget_posL_btn.Enabled = true;
            widget_posC_btn.Enabled = true;
            widget_posR_btn.Enabled = true;

            // Pixels are shown in panel units of 8 with integer division, so a 100 pixel width
            // shows as 12 and the 4 leftover pixels are dropped. NumericUpDown.Value throws if the
            // result lies outside the control's Minimum to Maximum range.
            widget_width_num.Value = new_label.widget.Size.Width / 8;
            widget_height_num.Value = new_label.widget.Size.Height / 8;
            
            widget_field_cmbbx.Items.Clear();
            widget_field_cmbbx.Items.AddRange(m_collLine);
            widget_field_cmbbx.SelectedIndex = 0;

            // Only a label bound to "header.Text" gets an editable id, so the outcome depends on
            // the first m_collLine entry chosen above.
            if (new_label.widget.Text == "header.Text")
                widget_id_txtbox.Enabled = true;
            else
                widget_id_txtbox.Enabled = false;

            // Loaded again after the refills so the panel shows the new label's own font values.
            widget_fontsize_num.Value = new_label.font_size;
            widget_font_cmbbox.SelectedItem = new_label.font;

            widget_field_cmbbx.SelectedItem = new_label.widget.Text;

            widget_id_txtbox.Value = new_label.id;

            // The condition strings "none", "equal" and "not equal" map to cond_type indices, and
            // any other string leaves the condition combo box as it was.
            if (new_label.cond_enable)
            {
                if (new_label.condition == "none")
                    widget_condition_cmbbox.SelectedIndex = (int)cond_type.cond_none;
                else if (new_label.condition == "equal")
                    widget_condition_cmbbox.SelectedIndex = (int)cond_type.cond_equal;
                else if (new_label.condition == "not equal")
                    widget_condition_cmbbox.SelectedIndex = (int)cond_type.cond_not_equal;

                widget_fieldcond_cmbbox.SelectedItem = new_label.cond_resource;
                widget_valuecond_txtbox.Text = new_label.cond_value;
            }
            else
            {
                // With conditions off, the panel is reset to no condition, the first condition
                // field and an empty value. widget_fieldcond_cmbbox therefore needs at least one
                // item.
                widget_condition_cmbbox.SelectedIndex = (int)cond_type.cond_none;
                widget_fieldcond_cmbbox.SelectedIndex = 0;
                widget_valuecond_txtbox.Text = "";
            }

            // At most one box is checked, and only for TopLeft, TopCenter or TopRight. The new
            // label is TopLeft, so only left is checked.
            widget_alignleft_chkbtn.Checked = new_label.widget.TextAlign == ContentAlignment.TopLeft;
            widget_aligncenter_chkbtn.Checked = new_label.widget.TextAlign == ContentAlignment.TopCenter;
            widget_alignright_chkbtn.Checked = new_label.widget.TextAlign == ContentAlignment.TopRight;

            m_selectedBox.Name = "SelBox";
            m_selectedBox.SizeMode = PictureBoxSizeMode.StretchImage;
            m_selectedBox.BackColor = Color.Transparent;
            // Removing each handler before adding it keeps it attached once however many items are
            // added, since removing a handler that is not attached does nothing.
            m_selectedBox.Paint -= new PaintEventHandler(DrawBox_paint);
            m_selectedBox.MouseUp -= new MouseEventHandler(DragControl_MouseUp);
            m_selectedBox.Paint += new PaintEventHandler(DrawBox_paint);
            m_selectedBox.MouseUp += new MouseEventHandler(DragControl_MouseUp);

            // The overlay covers exactly the one selected widget.
            m_selectedBox.Location = new_label.widget.Location;
            m_selectedBox.Size = new_label.widget.Size;

            // This green ForeColor marks the selected item, and the loop at the top of each add
            // handler sets it back to black.
            new_label.widget.ForeColor = Color.FromArgb(255, 6, 128, 35);
                
            // Adds back the overlay removed at the start, now fitted to the new label.
            m_lstSections[document_sections_tabs.SelectedIndex].section.Controls.Add(m_selectedBox);
        }

        /// <summary>
        /// Adds an empty rectangular box with a line width of 4, gives it the next box id, selects
        /// it alone and fits the overlay to it. Its outline comes from the DrawBox_paint handler,
        /// since BorderStyle is None.
        /// </summary>
        private void Shortcut_addbox_Click(object sender, EventArgs e)
        {
            box_item new_box = new box_item();

            int max_id = 0;
            item_selected tmp_selected_item = new item_selected();
            for (int i = 0; i < m_iItemSelected.Count(); i++)
            {
                if (m_iItemSelected[i].type == types_items.lbl || m_iItemSelected[i].type == types_items.txtbox)
                    m_lstLabels[m_iItemSelected[i].idx].widget.ForeColor = Color.Black;
                else if (m_iItemSelected[i].type == types_items.picture)
                    m_lstPictures[m_iItemSelected[i].idx].widget.ForeColor = Color.Black;
                else if (m_iItemSelected[i].type == types_items.box)
                    m_lstBoxes[m_iItemSelected[i].idx].widget.ForeColor = Color.Black;
            }
            m_iItemSelected.Clear();

            m_lstSections[document_sections_tabs.SelectedIndex].section.Controls.Remove(m_selectedBox);
            
            // The selection is already empty here. So a ValueChanged handler that walks
            // m_iItemSelected, such as Widget_linewidth_num_ValueChanged, has no earlier box to
            // set to width 4.
            widget_linewidth_num.Value = 4;
            new_box.line_width = 4;
            new_box.widget = new TransparentPictureBox();
            new_box.section_id = document_sections_tabs.SelectedIndex;

            new_box.widget.Visible = true;
            new_box.widget.Name = "box_" + Convert.ToString(++m_iBoxCnt);
            new_box.widget.BorderStyle = BorderStyle.None;
            new_box.pic_type = types_pictures.box;
            new_box.widget.BackColor = Color.Transparent;
            new_box.widget.Dock = DockStyle.None;

            new_box.widget.SizeMode = PictureBoxSizeMode.StretchImage;
            new_box.widget.Cursor = Cursors.Arrow;

            new_box.widget.MouseMove += new MouseEventHandler(DragControl_Drag);
            new_box.widget.MouseDown += new MouseEventHandler(DragControl_MouseDown);
            new_box.widget.MouseDoubleClick += new MouseEventHandler(Widget_selected_Click);
            new_box.widget.MouseUp += new MouseEventHandler(DragControl_MouseUp);
            // In this file only boxes and the overlay are wired to DrawBox_paint.
            new_box.widget.Paint += new PaintEventHandler(DrawBox_paint);

            // The id is the widget_id of the last box of the same pic_type in list order, plus
            // one. Boxes with ids 1, 2 and 5 in that order give 6, and an empty list gives 1.
            for (int i = 0; i < m_lstBoxes.Count(); i++)
            {
                if (m_lstBoxes[i].pic_type == new_box.pic_type)
                    max_id = m_lstBoxes[i].widget_id;
            }
            new_box.widget_id = max_id + 1;

            widget_field_cmbbx.SelectedItem = 2;

            m_lstBoxes.Add(new_box);
            m_lstSections[new_box.section_id].section.Controls.Add(new_box.widget);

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

            // Parent is set by the Controls.Add call above, so this line must come after it or
            // Parent would be null. Focus moves to the section holding the box.
            new_box.widget.Parent.Focus();

            // Besides finding the new box's index, the loop clears BorderStyle on every box, not
            // just the new one.
            tmp_selected_item.type = types_items.box;
            for (int i = 0; i < m_lstBoxes.Count; i++)
            {
                if (m_lstBoxes[i].widget.Name == new_box.widget.Name)
                    tmp_selected_item.idx = i;

                m_lstBoxes[i].widget.BorderStyle = BorderStyle.None;
            }
            m_iItemSelected.Add(tmp_selected_item);

            m_selectedBox.Name = "SelBox";
            m_selectedBox.SizeMode = PictureBoxSizeMode.StretchImage;
            m_selectedBox.BackColor = Color.Transparent;
            m_selectedBox.Paint -= new PaintEventHandler(DrawBox_paint);
            m_selectedBox.MouseUp -= new MouseEventHandler(DragControl_MouseUp);
            m_selectedBox.Paint += new PaintEventHandler(DrawBox_paint);
            m_selectedBox.MouseUp += new MouseEventHandler(DragControl_MouseUp);

            m_selectedBox.Location = new_box.widget.Location;
            m_selectedBox.Size = new_box.widget.Size;

            // Green marks the new box as selected, as in the text field handler.
            new_box.widget.ForeColor = Color.FromArgb(255, 6, 128, 35);

            m_lstSections[document_sections_tabs.SelectedIndex].section.Controls.Add(m_selectedBox);
        }

        /// <summary>
        /// Adds a logo picture showing a placeholder image, bound to "header.Logo" and numbered
        /// after the other logos, and selects it alone. Its size is left as the widget's default.
        /// </summary>
        private void Shortcut_addpicture_Click(object sender, EventArgs e)
        {
            picture_item new_picture = new picture_item();

            int max_id = 0;
            item_selected tmp_selected_item = new item_selected();
            for (int i = 0; i < m_iItemSelected.Count(); i++)
            {
                if (m_iItemSelected[i].type == types_items.lbl || m_iItemSelected[i].type == types_items.txtbox)
                    m_lstLabels[m_iItemSelected[i].idx].widget.ForeColor = Color.Black;
                else if (m_iItemSelected[i].type == types_items.picture)
                    m_lstPictures[m_iItemSelected[i].idx].widget.ForeColor = Color.Black;
                else if (m_iItemSelected[i].type == types_items.box)
                    m_lstBoxes[m_iItemSelected[i].idx].widget.ForeColor = Color.Black;
            }
            m_iItemSelected.Clear();

            m_lstSections[document_sections_tabs.SelectedIndex].section.Controls.Remove(m_selectedBox);

            new_picture.widget = new TransparentPictureBox();
            new_picture.section_id = document_sections_tabs.SelectedIndex;

            new_picture.widget.Visible = true;
            new_picture.widget.Name = "pic_" + Convert.ToString(++m_iPicCnt);
            new_picture.widget.BorderStyle = BorderStyle.None;
            new_picture.pic_type = types_pictures.logo;
            new_picture.widget.Image = Properties.Resources.logo_background;

            new_picture.widget.SizeMode = PictureBoxSizeMode.StretchImage;
            new_picture.widget.Cursor = Cursors.Arrow;

            new_picture.widget.MouseMove += new MouseEventHandler(DragControl_Drag);
            new_picture.widget.MouseDown += new MouseEventHandler(DragControl_MouseDown);
            new_picture.widget.MouseDoubleClick += new MouseEventHandler(Widget_selected_Click);
            new_picture.widget.MouseUp += new MouseEventHandler(DragControl_MouseUp);

            // Alignment and orientation are stored as strings:
            // HorizontalAlignment.Center.ToString() gives "Center".
            new_picture.alignment = HorizontalAlignment.Center.ToString();
            new_picture.orientation = "horizontal";

            // Same numbering rule as for boxes, counted only among logos, so pictures of other
            // pic_types in m_lstPictures don't affect it.
            for (int i = 0; i < m_lstPictures.Count(); i++)
            {
                if (m_lstPictures[i].pic_type == new_picture.pic_type)
                    max_id = m_lstPictures[i].widget_id;
            }
            new_picture.widget_id = max_id + 1;

            // The resource is fixed for logos. A barcode's resource instead follows the chosen
            // code type.
            new_picture.resource = "header.Logo";

            widget_field_cmbbx.SelectedItem = 2;

            m_lstPictures.Add(new_picture);
            m_lstSections[new_picture.section_id].section.Controls.Add(new_picture.widget);

            tmp_selected_item.type = types_items.picture;
            // Besides finding the index, this clears BorderStyle on every picture in the list.
            for (int i = 0; i < m_lstPictures.Count; i++)
            {
                if (m_lstPictures[i].widget.Name == new_picture.widget.Name)
                    tmp_selected_item.idx = i;

                m_lstPictures[i].widget.BorderStyle = BorderStyle.None;
            }
            m_iItemSelected.Add(tmp_selected_item);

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

            // Parent here is the section the picture was just added to.
            new_picture.widget.Parent.Focus();

            m_selectedBox.Name = "SelBox";
            m_selectedBox.SizeMode = PictureBoxSizeMode.StretchImage;
            m_selectedBox.BackColor = Color.Transparent;
            m_selectedBox.Paint -= new PaintEventHandler(DrawBox_paint);
            m_selectedBox.MouseUp -= new MouseEventHandler(DragControl_MouseUp);
            m_selectedBox.Paint += new PaintEventHandler(DrawBox_paint);
            m_selectedBox.MouseUp += new MouseEventHandler(DragControl_MouseUp);

            m_selectedBox.Location = new_picture.widget.Location;
            m_selectedBox.Size = new_picture.widget.Size;

            new_picture.widget.ForeColor = Color.FromArgb(255, 6, 128, 35);

            m_lstSections[document_sections_tabs.SelectedIndex].section.Controls.Add(m_selectedBox);
        }

        /// <summary>
        /// Adds a seal picture of 64 by 64 pixels, bound to "header.Seal" and numbered after other
        /// seals, and selects it alone. The size is set before the overlay is fitted, so the
        /// overlay starts at 64 by 64 as well.
        /// </summary>
        private void Shortcut_addseal_Click(object sender, EventArgs e)
        {
            picture_item new_picture = new picture_item();

            int max_id = 0;
            item_selected tmp_selected_item = new item_selected();
            for (int i = 0; i < m_iItemSelected.Count(); i++)
            {
                if (m_iItemSelected[i].type == types_items.lbl || m_iItemSelected[i].type == types_items.txtbox)
                    m_lstLabels[m_iItemSelected[i].idx].widget.ForeColor = Color.Black;
                else if (m_iItemSelected[i].type == types_items.picture)
                    m_lstPictures[m_iItemSelected[i].idx].widget.ForeColor = Color.Black;
                else if (m_iItemSelected[i].type == types_items.box)
                    m_lstBoxes[m_iItemSelected[i].idx].widget.ForeColor = Color.Black;
            }
            m_iItemSelected.Clear();

            m_lstSections[document_sections_tabs.SelectedIndex].section.Controls.Remove(m_selectedBox);
            new_picture.widget = new TransparentPictureBox();
            new_picture.section_id = document_sections_tabs.SelectedIndex;

            new_picture.widget.Visible = true;
            new_picture.widget.Name = "seal_" + Convert.ToString(++m_iSealCnt);
            new_picture.widget.BorderStyle = BorderStyle.None;
            new_picture.widget.Image = Properties.Resources.seal_background;

            new_picture.widget.SizeMode = PictureBoxSizeMode.StretchImage;
            new_picture.widget.Cursor = Cursors.Arrow;

            new_picture.widget.MouseMove += new MouseEventHandler(DragControl_Drag);
            new_picture.widget.MouseDown += new MouseEventHandler(DragControl_MouseDown);
            new_picture.widget.MouseDoubleClick += new MouseEventHandler(Widget_selected_Click);
            new_picture.widget.MouseUp += new MouseEventHandler(DragControl_MouseUp);
            new_picture.widget.Size = new Size(64, 64);
            new_picture.pic_type = types_pictures.seal;
            new_picture.alignment = HorizontalAlignment.Center.ToString();
            new_picture.orientation = "horizontal";

            // Only seals count, so logos and barcodes in the same list keep their own numbering.
            for (int i = 0; i < m_lstPictures.Count(); i++)
            {
                if (m_lstPictures[i].pic_type == new_picture.pic_type)
                    max_id = m_lstPictures[i].widget_id;
            }
            new_picture.widget_id = max_id + 1;

            new_picture.resource = "header.Seal";

            widget_field_cmbbx.SelectedItem = 7;

            m_lstPictures.Add(new_picture);
            m_lstSections[new_picture.section_id].section.Controls.Add(new_picture.widget);

            tmp_selected_item.type = types_items.picture;
            for (int i = 0; i < m_lstPictures.Count; i++)
            {
                if (m_lstPictures[i].widget.Name == new_picture.widget.Name)
                    tmp_selected_item.idx = i;

                m_lstPictures[i].widget.BorderStyle = BorderStyle.None;
            }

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

            new_picture.widget.Parent.Focus();

            // Here the selection is recorded only after the panel controls are enabled and focus
            // moves. The index found by the loop above is held in tmp_selected_item until then.
            m_iItemSelected.Add(tmp_selected_item);

            m_selectedBox.Name = "SelBox";
            m_selectedBox.SizeMode = PictureBoxSizeMode.StretchImage;
            m_selectedBox.BackColor = Color.Transparent;
            m_selectedBox.Paint -= new PaintEventHandler(DrawBox_paint);
            m_selectedBox.MouseUp -= new MouseEventHandler(DragControl_MouseUp);
            m_selectedBox.Paint += new PaintEventHandler(DrawBox_paint);
            m_selectedBox.MouseUp += new MouseEventHandler(DragControl_MouseUp);

            m_selectedBox.Location = new_picture.widget.Location;
            m_selectedBox.Size = new_picture.widget.Size;

            new_picture.widget.ForeColor = Color.FromArgb(255, 6, 128, 35);
                
            m_lstSections[document_sections_tabs.SelectedIndex].section.Controls.Add(m_selectedBox);
        }

        /// <summary>
        /// Adds a 224 by 120 pixel barcode picture whose type and resource come from the code type
        /// combo box, selects it alone and shows its position in the panel. Unlike the other add
        /// handlers it leaves ForeColor unchanged instead of setting the green selection colour.
        /// </summary>
        private void Shortcut_addbarcode_Click(object sender, EventArgs e)
        {
            picture_item new_picture = new picture_item();

            int max_id = 0;
            item_selected tmp_selected_item = new item_selected();
            for (int i = 0; i < m_iItemSelected.Count(); i++)
            {
                if (m_iItemSelected[i].type == types_items.lbl || m_iItemSelected[i].type == types_items.txtbox)
                    m_lstLabels[m_iItemSelected[i].idx].widget.ForeColor = Color.Black;
                else if (m_iItemSelected[i].type == types_items.picture)
                    m_lstPictures[m_iItemSelected[i].idx].widget.ForeColor = Color.Black;
                else if (m_iItemSelected[i].type == types_items.box)
                    m_lstBoxes[m_iItemSelected[i].idx].widget.ForeColor = Color.Black;
            }
            m_iItemSelected.Clear();

            m_lstSections[document_sections_tabs.SelectedIndex].section.Controls.Remove(m_selectedBox);
            new_picture.widget = new TransparentPictureBox();
            new_picture.section_id = document_sections_tabs.SelectedIndex;

            new_picture.widget.Visible = true;
            new_picture.widget.Name = "bar_" + Convert.ToString(++m_iBarcodeCnt);
            new_picture.widget.BorderStyle = BorderStyle.None;
            new_picture.widget.Image = Properties.Resources.barcode_background;

            new_picture.widget.SizeMode = PictureBoxSizeMode.StretchImage;
            new_picture.widget.Cursor = Cursors.Arrow;

            new_picture.widget.MouseMove += new MouseEventHandler(DragControl_Drag);
            new_picture.widget.MouseDown += new MouseEventHandler(DragControl_MouseDown);
            new_picture.widget.MouseDoubleClick += new MouseEventHandler(Widget_selected_Click);
            new_picture.widget.MouseUp += new MouseEventHandler(DragControl_MouseUp);
            new_picture.widget.Size = new Size(224, 120);
            new_picture.pic_type = types_pictures.barcode;
            // Barcodes default to left alignment, while logos and seals default to centre.
            new_picture.alignment = HorizontalAlignment.Left.ToString();
            new_picture.orientation = "horizontal";

            for (int i = 0; i < m_lstPictures.Count(); i++)
            {
                if (m_lstPictures[i].pic_type == new_picture.pic_type)
                    max_id = m_lstPictures[i].widget_id;
            }
            new_picture.widget_id = max_id + 1;

            // widget_codebar_cmbbx needs a selected item, because a null SelectedItem throws
            // NullReferenceException here. The resource uses the item text in upper case, so an
            // item "abc" gives "header.ABC".
            new_picture.barcode_type = widget_codebar_cmbbx.SelectedItem.ToString();
            new_picture.resource = "header." + widget_codebar_cmbbx.SelectedItem.ToString().ToUpper();
            // The value passed is the code type index plus 2, so the first code type gives 2.
            widget_field_cmbbx.SelectedItem = widget_codebar_cmbbx.SelectedIndex + 2;

            m_lstPictures.Add(new_picture);
            m_lstSections[new_picture.section_id].section.Controls.Add(new_picture.widget);

            tmp_selected_item.type = types_items.picture;
            // The loop stops at the new picture. Since that picture was just appended last, every
            // earlier picture has had its border cleared by then.
            for (int i = 0; i < m_lstPictures.Count; i++)
            {
                if (m_lstPictures[i].widget.Name == new_picture.widget.Name)
                {
                    tmp_selected_item.idx = i;
                    break;
                }

                m_lstPictures[i].widget.BorderStyle = BorderStyle.None;
            }
            m_iItemSelected.Add(tmp_selected_item);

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

            new_picture.widget.Parent.Focus();

            m_selectedBox.Name = "SelBox";
            m_selectedBox.SizeMode = PictureBoxSizeMode.StretchImage;
            m_selectedBox.BackColor = Color.Transparent;
            m_selectedBox.Paint -= new PaintEventHandler(DrawBox_paint);
            m_selectedBox.MouseUp -= new MouseEventHandler(DragControl_MouseUp);
            m_selectedBox.Paint += new PaintEventHandler(DrawBox_paint);
            m_selectedBox.MouseUp += new MouseEventHandler(DragControl_MouseUp);

            m_selectedBox.Location = new_picture.widget.Location;
            m_selectedBox.Size = new_picture.widget.Size;

            m_lstSections[document_sections_tabs.SelectedIndex].section.Controls.Add(m_selectedBox);

            // m_bIgnoreChange is raised around these two writes so change handlers that check it
            // skip them. It must be lowered again afterwards, or later panel edits would be
            // skipped too.
            m_bIgnoreChange = true;
            // Decimal division keeps fractions, unlike the integer division in the text field
            // handler: an X of 20 pixels shows as 2.5.
            widget_xpos_num.Value = Convert.ToDecimal(new_picture.widget.Location.X) / 8;
            widget_ypos_num.Value = Convert.ToDecimal(new_picture.widget.Location.Y) / 8;
            m_bIgnoreChange = false;
        }

        /// <summary>
        /// Applies the panel width to every selected widget, then refits the overlay around all of
        /// them. Nothing happens while m_bMoused is set, and an empty selection leaves everything
        /// unchanged.
        /// </summary>
        private void Widget_sizeWidth_num_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bMoused)
            {
                // sender is only a starting value; each entry replaces it with the selected widget
                // of its type.
                Control widget = (Control)sender;
                // 9000 starts the running minimum of the left and top edges and 0 the running
                // maximum of the right and bottom edges, so the first widget sets all four.
                int x_pos = 9000, y_pos = 9000;
                int width = 0, height = 0;

                for (int i = 0; i < m_iItemSelected.Count(); i++)
                {
                    if (m_iItemSelected[i].type == types_items.lbl ||
                        m_iItemSelected[i].type == types_items.txtbox)
                        widget = m_lstLabels[m_iItemSelected[i].idx].widget;
                    else if (m_iItemSelected[i].type == types_items.picture)
                        widget = m_lstPictures[m_iItemSelected[i].idx].widget;
                    else if (m_iItemSelected[i].type == types_items.box)
                        widget = m_lstBoxes[m_iItemSelected[i].idx].widget;

                    // Panel units times 8 give pixels: 10.3 becomes 82.4, which Convert.ToInt32
                    // rounds to 82. Only the width changes.
                    widget.Size = new Size(Convert.ToInt32(widget_width_num.Value * 8), widget.Size.Height);

                    if (widget.Location.X < x_pos)
                        x_pos = widget.Location.X;
                    if (widget.Location.Y < y_pos)
                        y_pos = widget.Location.Y;

                    if (widget.Location.X + widget.Size.Width > width)
                        width = widget.Location.X + widget.Size.Width;
                    if (widget.Location.Y + widget.Size.Height > height)
                        height = widget.Location.Y + widget.Size.Height;

                    // The overlay is refitted on each pass, so after the last entry it spans the
                    // union of all the widgets. Widgets at (16,8) sized 80x24 and at (40,40) sized
                    // 100x24 give left 16, top 8, right 140 and bottom 64, so the overlay sits at
                    // (16,8) with size 124x56.
                    m_selectedBox.Location = new Point(x_pos, y_pos);
                    m_selectedBox.Size = new Size(width - x_pos, height - y_pos);
                }
            }
        }

        /// <summary>
        /// Works like the width handler, but changes heights only.
        /// </summary>
        private void Widget_sizeHeight_num_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bMoused)
            {
                Control widget = (Control)sender;
                int x_pos = 9000, y_pos = 9000;
                int width = 0, height = 0;

                for (int i = 0; i < m_iItemSelected.Count(); i++)
                {
                    if (m_iItemSelected[i].type == types_items.lbl || m_iItemSelected[i].type == types_items.txtbox)
                        widget = m_lstLabels[m_iItemSelected[i].idx].widget;
                    else if (m_iItemSelected[i].type == types_items.picture)
                        widget = m_lstPictures[m_iItemSelected[i].idx].widget;
                    else if (m_iItemSelected[i].type == types_items.box)
                        widget = m_lstBoxes[m_iItemSelected[i].idx].widget;

                    // Height is 8 pixels per panel unit, and the width is kept.
                    widget.Size = new Size(widget.Size.Width, Convert.ToInt32(widget_height_num.Value * 8));

                    if (widget.Location.X < x_pos) 
                        x_pos = widget.Location.X;
                    if (widget.Location.Y < y_pos) 
                        y_pos = widget.Location.Y;

                    if (widget.Location.X + widget.Size.Width > width) 
                        width = widget.Location.X + widget.Size.Width;
                    if (widget.Location.Y + widget.Size.Height > height) 
                        height = widget.Location.Y + widget.Size.Height;

                    // Same running union as in the width handler, refitted on each pass.
                    m_selectedBox.Location = new Point(x_pos, y_pos);
                    m_selectedBox.Size = new Size(width - x_pos, height - y_pos);
                }
            }
        }

        /// <summary>
        /// Copies the panel line width to the selected boxes and repaints them. Selected labels and
        /// pictures are skipped, and nothing happens while m_bMoused is set.
        /// </summary>
        private void Widget_linewidth_num_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bMoused)
            {
                for (int i = 0; i < m_iItemSelected.Count(); i++)
                {
                    if (m_iItemSelected[i].type == types_items.box)
                    {
                        // Reads the list entry, changes it and writes it back. The write back is
                        // what updates the list when box_item is a value type, since tmp would
                        // then be a copy.
                        box_item tmp = m_lstBoxes[m_iItemSelected[i].idx];
                        tmp.line_width = Convert.ToInt32(widget_linewidth_num.Value);
                        m_lstBoxes[m_iItemSelected[i].idx] = tmp;
                        // Refresh repaints at once, so the box's Paint handlers, including
                        // DrawBox_paint wired when it was added, run again after line_width has
                        // changed.
                        tmp.widget.Refresh();
                    }
                }
            }
        }
    }
}

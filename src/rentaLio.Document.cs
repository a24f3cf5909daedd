/*
 * Builds and edits the layout document shown in this form. The document is a tab control whose
 * pages each hold one white panel, the section, and labels, pictures, seals and boxes are placed
 * on that panel. Three collections stay in step by index: m_lstTabsSections, m_lstSections and the
 * tab control's TabPages. So SelectedIndex picks a page and its section alike, and each widget
 * record keeps the index of its section in section_id. Section and widget sizes are shown in units
 * of 8 pixels, so the ValueChanged handlers multiply by 8 and the Selected handler divides by 8,
 * while m_bOpening set makes the size handlers do nothing.
 */
using System.Linq;

namespace rentaLio
{
    public partial class rentaLio : System.Windows.Forms.Form
    {
        /// <summary>
        /// Adds a logo picture to the selected tab's section at the given location and size, and
        /// keeps the condition arguments in the record. The record goes into m_lstPictures and its
        /// control into that section's panel.
        /// </summary>
        void NewLogo(string p_strResource, string p_strAlignment, int p_iId, int p_iWidth, int p_iHeight, int p_iX, int p_iY,
            bool p_bConditioned = false, string p_strCondition = "", string p_strCondResource = "", string p_strCondValue = "")
        {
            picture_item l_pic = new picture_item();

            l_pic.widget = new TransparentPictureBox();
            l_pic.section_id = document_sections_tabs.SelectedIndex;
            // This default is overwritten by p_strAlignment further down.
            l_pic.alignment = "left";
            l_pic.widget.Visible = true;
            // The prefix increment makes the first name pic_1, and nothing here resets the
            // counter, so later pictures get pic_2, pic_3 and so on.
            l_pic.widget.Name = "pic_" + ++m_iPicCnt;
            l_pic.widget.BorderStyle = System.Windows.Forms.BorderStyle.None;
            l_pic.pic_type = types_pictures.logo;
            l_pic.widget.Image = global::rentaLio.Properties.Resources.logo_background;
            l_pic.widget.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            l_pic.widget.Cursor = System.Windows.Forms.Cursors.Arrow;
            l_pic.widget.Location = new System.Drawing.Point(p_iX, p_iY);
            l_pic.widget.Size = new System.Drawing.Size(p_iWidth, p_iHeight);
            // The same drag and double-click handlers are attached to every widget kind created in
            // this file, so pictures, seals and labels are moved and selected through one path.
            l_pic.widget.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DragControl_Drag);
            l_pic.widget.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragControl_MouseDown);
            l_pic.widget.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Widget_selected_Click);
            l_pic.widget.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DragControl_MouseUp);
            l_pic.widget.MouseLeave += new System.EventHandler(this.DragControl_MouseLeave);
            l_pic.alignment = p_strAlignment;
            l_pic.orientation = "Horizontal";
            l_pic.widget_id = p_iId;
            l_pic.cond_enable = p_bConditioned;
            l_pic.condition = p_strCondition;
            l_pic.cond_resource = p_strCondResource;
            l_pic.cond_value = p_strCondValue;

            l_pic.resource = p_strResource;

            widget_field_cmbbx.SelectedItem = 2;

            m_lstPictures.Add(l_pic);

            // section_id is the selected tab index, which is also the index of the section's panel
            // in m_lstSections.
            m_lstSections[l_pic.section_id].section.Controls.Add(l_pic.widget);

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

            // Parent is the section panel only after the Controls.Add above, so this call has to
            // stay after it.
            l_pic.widget.Parent.Focus();
        }

        /// <summary>
        /// Adds a seal in the same way NewLogo adds a logo, but with the seal image and its own
        /// name counter.
        /// </summary>
        void NewSeal(string p_strResource, string p_strAlignment, int p_iId, int p_iWidth, int p_iHeight, int p_iX, int p_iY,
            bool p_bConditioned = false, string p_strCondition = "", string p_strCondResource = "", string p_strCondValue = "")
        {
            picture_item l_pic = new picture_item();

            l_pic.widget = new TransparentPictureBox();
            l_pic.section_id = document_sections_tabs.SelectedIndex;
            l_pic.alignment = "left";
            l_pic.widget.Visible = true;

            // Seals are counted apart from pictures, so their names run seal_1, seal_2 and so on.
            l_pic.widget.Name = "seal_" + ++m_iSealCnt;
            l_pic.widget.BorderStyle = System.Windows.Forms.BorderStyle.None;
            l_pic.widget.Image = global::rentaLio.Properties.Resources.seal_background;
            l_pic.widget.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            l_pic.widget.Cursor = System.Windows.Forms.Cursors.Arrow;
            l_pic.widget.MouseMove += new System.Windows.Forms.MouseEventHandler(DragControl_Drag);
            l_pic.widget.MouseDown += new System.Windows.Forms.MouseEventHandler(DragControl_MouseDown);
            l_pic.widget.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Widget_selected_Click);
            l_pic.widget.MouseUp += new System.Windows.Forms.MouseEventHandler(DragControl_MouseUp);
            l_pic.widget.MouseLeave += new System.EventHandler(DragControl_MouseLeave);

            l_pic.widget.Location = new System.Drawing.Point(p_iX, p_iY);
            // Seals take a fixed size of 64 by 64 pixels.
            l_pic.widget.Size = new System.Drawing.Size(64, 64);
            l_pic.pic_type = types_pictures.seal;
            l_pic.alignment = p_strAlignment;
            l_pic.orientation = "Horizontal";
            l_pic.widget_id = p_iId;
            l_pic.cond_enable = p_bConditioned;
            l_pic.condition = p_strCondition;
            l_pic.cond_resource = p_strCondResource;
            l_pic.cond_value = p_strCondValue;

            l_pic.resource = p_strResource;

            widget_field_cmbbx.SelectedItem = 7;

            m_lstPictures.Add(l_pic);

            m_lstSections[l_pic.section_id].section.Controls.Add(l_pic.widget);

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

            l_pic.widget.Parent.Focus();
        }

        /// <summary>
        /// Replaces the current document with one empty section named Design 1 and drops all
        /// widgets. It then shows the newDocument form with the document size and name controls.
        /// </summary>
        private void Newdocument_Click(object sender, System.EventArgs e)
        {
            // Clearing the pages takes every section panel, and the widgets on them, off the
            // screen; the record lists are cleared further down.
            document_sections_tabs.TabPages.Clear();

            m_lstTabsSections.Clear();

            // The list was just cleared, so Count + 1 is 1 and the first page is always named
            // Design 1.
            m_lstTabsSections.Add(new System.Windows.Forms.TabPage("Design " + (System.Convert.ToString(m_lstTabsSections.Count + 1))));
            m_lstTabsSections.Last().BackColor = System.Drawing.Color.FromArgb(52, 73, 94);
            m_lstTabsSections.Last().AutoScroll = true;

            section_item l_newSection = new section_item();
            m_lstSections.Clear();

            l_newSection.section = new System.Windows.Forms.Panel();
            l_newSection.section.BackColor = System.Drawing.Color.White;
            l_newSection.section.Name = "Layout " + (System.Convert.ToString(m_lstSections.Count + 1));
            l_newSection.section.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            // The panel starts at 0 by 0 pixels. With a zero width the centering formula gives x =
            // tab control width / 2; for example 800 / 2 = 400.
            l_newSection.section.Size = new System.Drawing.Size(0, 0);
            l_newSection.section.Location = new System.Drawing.Point((document_sections_tabs.Size.Width - l_newSection.section.Width) / 2, 10);
            l_newSection.section.BackgroundImage = global::rentaLio.Properties.Resources.FondoMilimetrado;
            l_newSection.section.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;

            m_lstSections.Add(l_newSection);

            // Under Mono the first page added to the empty tab control is selected at once, and
            // the Selected handler reads m_lstSections, so the section is listed first.
            document_sections_tabs.TabPages.Add(m_lstTabsSections.Last());

            // The section panel is shown only now, as the child of the new page.
            m_lstTabsSections.Last().Controls.Add(m_lstSections.Last().section);

            DropItems();

            // These limits take the document size from before the reset below.
            // Document_width_num_ValueChanged overwrites section_xpos_num.Maximum if that reset
            // changes the value.
            section_xpos_num.Maximum = document_width_num.Value;
            section_ypos_num.Maximum = document_height_num.Value;

            section_name_txtbox.Enabled = true;
            section_height_num.Enabled = true;
            section_width_num.Enabled = true;
            section_xpos_num.Enabled = true;
            section_ypos_num.Enabled = true;
            section_condition_cmbbox.Enabled = true;
            section_fieldcond_cmbbox.Enabled = true;
            section_valuecond_txtbox.Enabled = true;

            widget_condition_cmbbox.Enabled = true;
            widget_fieldcond_cmbbox.Enabled = true;
            widget_valuecond_txtbox.Enabled = true;

            document_orientation_cmbbox.SelectedIndex = 0;

            // The new panel is 0 by 0, so both widget position limits become 0 here.
            widget_xpos_num.Maximum = m_lstSections[document_sections_tabs.SelectedIndex].section.Width;
            widget_ypos_num.Maximum = m_lstSections[document_sections_tabs.SelectedIndex].section.Height;

            // When a value changes, setting it to 0 runs the matching ValueChanged handler. The
            // document handlers copy the size into the section fields, and the section handlers
            // shrink the selected panel to 0 pixels.
            document_width_num.Value = 0;
            document_height_num.Value = 0;
            section_width_num.Value = 0;
            section_height_num.Value = 0;

            // The form is given the document width, height and name controls themselves, so any
            // value it sets on them runs the same ValueChanged handlers.
            System.Windows.Forms.Form f = new newDocument(document_width_num, document_height_num, document_name_txtbox);

            // Show is not modal and returns at once, so the lines below run while the form is
            // still open.
            f.Show();

            // Raises Click on the new page as if the user had clicked it.
            InvokeOnClick(m_lstTabsSections.Last(), e);

            // Any index kept in the selection would point into the lists that DropItems emptied.
            m_iItemSelected.Clear();
        }

        /// <summary>
        /// Drops the items of the layout and enables the toolbar's add buttons, for New and Open.
        /// </summary>
        private void DropItems()
        {
            // Only the record lists are cleared here, and the controls are left where they are.
            // Newdocument_Click takes them off the screen by clearing the tab pages first.
            m_lstLabels.Clear();
            m_lstPictures.Clear();
            m_lstBoxes.Clear();

            shortcut_addsection.Enabled = true;
            shortcut_removesection.Enabled = true;
            shortcut_addlabel.Enabled = true;
            shortcut_addentry.Enabled = true;
            shortcut_addbox.Enabled = true;
            shortcut_addpicture.Enabled = true;
            shortcut_addseal.Enabled = true;
            shortcut_addbarcode.Enabled = true;
        }

        /// <summary>
        /// Runs when a tab becomes selected. It drops the selection, hides the overlay and all
        /// borders, and loads the section's name, size, condition and type into the section fields.
        /// </summary>
        private void Document_sections_tabs_Selected(object sender, System.Windows.Forms.TabControlEventArgs e)
        {
            // SelectedIndex is -1 when no page is selected, and every lookup below indexes with
            // it.
            if (document_sections_tabs.SelectedIndex >= 0)
            {
                m_iItemSelected.Clear();

                // The overlay is taken off the newly selected section's panel; removing a control
                // that the panel does not hold does nothing.
                m_lstSections[document_sections_tabs.SelectedIndex].section.Controls.Remove(m_selectedBox);

                // Borders are cleared on the widgets of every section, not only on those of the
                // selected one.
                if (m_lstLabels.Count > 0)
                {
                    for (int l_iCounter = 0; l_iCounter < m_lstLabels.Count; l_iCounter++)
                        m_lstLabels[l_iCounter].widget.BorderStyle = System.Windows.Forms.BorderStyle.None;
                }

                if (m_lstPictures.Count > 0)
                {
                    for (int l_iCounter = 0; l_iCounter < m_lstPictures.Count; l_iCounter++)
                        m_lstPictures[l_iCounter].widget.BorderStyle = System.Windows.Forms.BorderStyle.None;
                }

                if (m_lstBoxes.Count > 0)
                {
                    for (int l_iCounter = 0; l_iCounter < m_lstBoxes.Count; l_iCounter++)
                        m_lstBoxes[l_iCounter].widget.BorderStyle = System.Windows.Forms.BorderStyle.None;
                }

                // When the text differs, Section_name_txtbox_TextChanged copies it into the page's
                // Name and Text, so the type check below sees the page's Text as its Name.
                section_name_txtbox.Text = m_lstTabsSections[document_sections_tabs.SelectedIndex].Text;
                // Pixels become units of 8 by integer division, for example 403 / 8 = 50. When the
                // value changes and m_bOpening is false, Section_width_num_ValueChanged then sets
                // the panel back to 50 * 8 = 400, so a width that is not a multiple of 8 is
                // rounded down.
                section_width_num.Value = m_lstSections[document_sections_tabs.SelectedIndex].section.Width / 8;
                section_height_num.Value = m_lstSections[document_sections_tabs.SelectedIndex].section.Height / 8;

                widget_xpos_num.Maximum = m_lstSections[document_sections_tabs.SelectedIndex].section.Width;
                widget_ypos_num.Maximum = m_lstSections[document_sections_tabs.SelectedIndex].section.Height;

                // A stored condition other than the three known strings leaves the condition box
                // as it was.
                if (m_lstSections[document_sections_tabs.SelectedIndex].cond_enable)
                {
                    if (m_lstSections[document_sections_tabs.SelectedIndex].condition == "none")
                        section_condition_cmbbox.SelectedIndex = (int)cond_type.cond_none;
                    else if (m_lstSections[document_sections_tabs.SelectedIndex].condition == "equal")
                        section_condition_cmbbox.SelectedIndex = (int)cond_type.cond_equal;
                    else if (m_lstSections[document_sections_tabs.SelectedIndex].condition == "not equal")
                        section_condition_cmbbox.SelectedIndex = (int)cond_type.cond_not_equal;

                    section_fieldcond_cmbbox.SelectedItem = m_lstSections[document_sections_tabs.SelectedIndex].cond_resource;
                    section_valuecond_txtbox.Text = m_lstSections[document_sections_tabs.SelectedIndex].cond_value;
                }
                else
                {
                    section_condition_cmbbox.SelectedIndex = (int)cond_type.cond_none;
                    section_fieldcond_cmbbox.SelectedIndex = 0;
                    section_valuecond_txtbox.Text = "";
                }

                // Only the names RESUME and WEIGHT pick a section type; any other name selects the
                // first entry.
                if (m_lstTabsSections[document_sections_tabs.SelectedIndex].Name == "RESUME" || m_lstTabsSections[document_sections_tabs.SelectedIndex].Name == "WEIGHT")
                    section_type_cmbbox.SelectedItem = m_lstTabsSections[document_sections_tabs.SelectedIndex].Name;
                else
                    section_type_cmbbox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Copies the document width, in units of 8 pixels, to the selected section and to the
        /// position limits.
        /// </summary>
        private void Document_width_num_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_bOpening == false)
            {
                // This assignment runs Section_width_num_ValueChanged, which resizes the panel, so
                // the recentering below already uses the new width.
                section_width_num.Value = document_width_num.Value;

                // Widths above 448 units are cut down to 448, which is 448 * 8 = 3584 pixels.
                if (section_width_num.Value > 448)
                    section_width_num.Value = 448;

                // Centers the panel across the tab control, 10 pixels from the top. A 1000 pixel
                // control and a 400 pixel panel give x = (1000 - 400) / 2 = 300, and a panel wider
                // than the control gets a negative x.
                m_lstSections[document_sections_tabs.SelectedIndex].section.Location = new System.Drawing.Point((document_sections_tabs.Size.Width - m_lstSections[document_sections_tabs.SelectedIndex].section.Width) / 2, 10);
                // section_xpos_num counts in units and widget_xpos_num counts in pixels, so a
                // 50-unit section lets a widget's x reach 400.
                section_xpos_num.Maximum = section_width_num.Value;
                widget_xpos_num.Maximum = section_width_num.Value * 8;
            }
        }

        private void Document_height_num_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_bOpening == false)
            {
                // The height has no cap, unlike the width. The assignment runs
                // Section_height_num_ValueChanged, which resizes the panel.
                section_height_num.Value = document_height_num.Value;
                m_lstSections[document_sections_tabs.SelectedIndex].section.Location = new System.Drawing.Point((document_sections_tabs.Size.Width - m_lstSections[document_sections_tabs.SelectedIndex].section.Width) / 2, 10);
                // These limits come from the document height, which equals the section value here
                // because nothing caps it.
                section_ypos_num.Maximum = document_height_num.Value;
                widget_ypos_num.Maximum = document_height_num.Value * 8;
            }
        }

        /// <summary>
        /// Recenters the selected panel when the tab control changes size.
        /// </summary>
        private void Document_sections_tabs_Resize(object sender, System.EventArgs e)
        {
            if (m_bOpening == false)
            {
                // The tab control can resize before any section exists, and the lookup below needs
                // one.
                if (m_lstSections.Count > 0)
                {
                    m_lstSections[document_sections_tabs.SelectedIndex].section.Location = new System.Drawing.Point((document_sections_tabs.Size.Width - m_lstSections[document_sections_tabs.SelectedIndex].section.Width) / 2, 10);

                    // The position limits are the section's size, as the section size handlers set
                    // them; a zero tab control width or height leaves them as they are.
                    if (((System.Windows.Forms.Control)sender).Width != 0)
                        widget_xpos_num.Maximum = m_lstSections[document_sections_tabs.SelectedIndex].section.Width;

                    if (((System.Windows.Forms.Control)sender).Height != 0)
                        widget_ypos_num.Maximum = m_lstSections[document_sections_tabs.SelectedIndex].section.Height;
                }
            }
        }

        /// <summary>
        /// Both the page's Name and its shown Text follow the text box; the Name is what the
        /// Selected handler checks for RESUME or WEIGHT.
        /// </summary>
        private void Section_name_txtbox_TextChanged(object sender, System.EventArgs e)
        {
            m_lstTabsSections[document_sections_tabs.SelectedIndex].Name = section_name_txtbox.Text;
            m_lstTabsSections[document_sections_tabs.SelectedIndex].Text = section_name_txtbox.Text;
        }

        private void Section_width_num_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_bOpening == false)
            {
                // Units become pixels at 8 each, so 50 units make a 400 pixel panel. ToInt32
                // rounds a fractional value to the nearest integer, and an exact half goes to the
                // even one.
                m_lstSections[document_sections_tabs.SelectedIndex].section.Width = System.Convert.ToInt32(section_width_num.Value) * 8;
                m_lstSections[document_sections_tabs.SelectedIndex].section.Location = new System.Drawing.Point((document_sections_tabs.Size.Width - m_lstSections[document_sections_tabs.SelectedIndex].section.Width) / 2, 10);

                // Both position limits are reset from the panel, so a widget's x and y can go up
                // to the section's size in pixels.
                widget_xpos_num.Maximum = m_lstSections[document_sections_tabs.SelectedIndex].section.Width;
                widget_ypos_num.Maximum = m_lstSections[document_sections_tabs.SelectedIndex].section.Height;
            }
        }

        private void Section_height_num_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_bOpening == false)
            {
                // Heights also use 8 pixels per unit. The panel's x depends only on its width, so
                // the recentering here keeps the same x unless the tab control's width has
                // changed.
                m_lstSections[document_sections_tabs.SelectedIndex].section.Height = System.Convert.ToInt32(section_height_num.Value) * 8;
                m_lstSections[document_sections_tabs.SelectedIndex].section.Location = new System.Drawing.Point((document_sections_tabs.Size.Width - m_lstSections[document_sections_tabs.SelectedIndex].section.Width) / 2, 10);

                widget_xpos_num.Maximum = m_lstSections[document_sections_tabs.SelectedIndex].section.Width;
                widget_ypos_num.Maximum = m_lstSections[document_sections_tabs.SelectedIndex].section.Height;
            }
        }

        /// <summary>
        /// Appends a section sized from the document fields and selects it.
        /// </summary>
        private void Shortcut_addsection_Click(object sender, System.EventArgs e)
        {
            // Numbering uses the page count plus one, so with two pages the new one is named
            // Section 3.
            m_lstTabsSections.Add(new System.Windows.Forms.TabPage("Section " + (System.Convert.ToString(m_lstTabsSections.Count + 1))));
            m_lstTabsSections.Last().BackColor = System.Drawing.Color.FromArgb(52, 73, 94);
            m_lstTabsSections.Last().AutoScroll = true;

            document_sections_tabs.TabPages.Add(m_lstTabsSections.Last());

            section_item l_newSection = new section_item();

            l_newSection.section = new System.Windows.Forms.Panel();
            l_newSection.section.BackColor = System.Drawing.Color.White;
            l_newSection.section.Name = "Layout " + (System.Convert.ToString(m_lstSections.Count + 1));
            l_newSection.section.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            // The document size fields are in units, so 60 by 80 gives a 480 by 640 pixel panel.
            l_newSection.section.Size = new System.Drawing.Size(System.Convert.ToInt32(document_width_num.Value * 8), System.Convert.ToInt32(document_height_num.Value * 8));
            l_newSection.section.Location = new System.Drawing.Point((document_sections_tabs.Size.Width - l_newSection.section.Width) / 2, 10);
            l_newSection.section.BackgroundImage = global::rentaLio.Properties.Resources.FondoMilimetrado;
            l_newSection.section.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;

            m_lstSections.Add(l_newSection);

            m_lstTabsSections.Last().Controls.Add(m_lstSections.Last().section);
            // The section record is added before this selection because selecting the page runs
            // Document_sections_tabs_Selected, which reads m_lstSections at the new index.
            document_sections_tabs.SelectedIndex = document_sections_tabs.TabPages.Count - 1;

            widget_xpos_num.Maximum = m_lstSections[document_sections_tabs.SelectedIndex].section.Width;
            widget_ypos_num.Maximum = m_lstSections[document_sections_tabs.SelectedIndex].section.Height;
            section_name_txtbox.Enabled = true;
            section_height_num.Enabled = true;
            section_width_num.Enabled = true;
            section_xpos_num.Enabled = true;
            section_ypos_num.Enabled = true;
            section_condition_cmbbox.Enabled = true;
            section_fieldcond_cmbbox.Enabled = true;
            section_valuecond_txtbox.Enabled = true;
            // These lines set the new section's condition and type fields to none and the first
            // entries.
            section_valuecond_txtbox.Text = "";
            section_fieldcond_cmbbox.SelectedIndex = 0;
            section_condition_cmbbox.SelectedIndex = (int)cond_type.cond_none;
            section_type_cmbbox.SelectedIndex = 0;
            m_iItemSelected.Clear();
        }

        /// <summary>
        /// Removes the selected section together with its page and its widgets, but never the last
        /// section left.
        /// </summary>
        private void Shortcut_removesection_Click(object sender, System.EventArgs e)
        {
            if (m_lstSections.Count > 1)
            {
                int l_iSection = document_sections_tabs.SelectedIndex;
                // The removed section's objects go with its tab; those of the later sections keep
                // the section_id of their section, which moves down one.
                m_lstLabels = m_lstLabels.Where(l => l.section_id != l_iSection).Select(l => { if (l.section_id > l_iSection) l.section_id--; return l; }).ToList();
                m_lstPictures = m_lstPictures.Where(p => p.section_id != l_iSection).Select(p => { if (p.section_id > l_iSection) p.section_id--; return p; }).ToList();
                m_lstBoxes = m_lstBoxes.Where(b => b.section_id != l_iSection).Select(b => { if (b.section_id > l_iSection) b.section_id--; return b; }).ToList();
                // The section and page lists are trimmed before the tab page, while SelectedIndex
                // still names the removed section. Removing the page changes SelectedIndex and can
                // run the Selected handler, which then finds the lists already in step.
                m_lstSections.RemoveAt(document_sections_tabs.SelectedIndex);
                m_lstTabsSections.RemoveAt(document_sections_tabs.SelectedIndex);
                document_sections_tabs.TabPages.RemoveAt(document_sections_tabs.SelectedIndex);
                // Filtering rebuilt the widget lists, so any selection index into them would be
                // stale.
                m_iItemSelected.Clear();
            }
        }

        /// <summary>
        /// Creates a label at the top left corner of the selected section and makes it the only
        /// selected item. It loads the label's properties into the widget fields and draws the
        /// overlay around it.
        /// </summary>
        private void Shortcut_addlabel_Click(object sender, System.EventArgs e)
        {
            label_item l_label;

            item_selected l_structItem;

            // Selected items are drawn with a green text color, and this loop sets them back to
            // black. Each is looked up by its type, and both lbl and txtbox index m_lstLabels.
            for (int l_iCounter = 0; l_iCounter < m_iItemSelected.Count(); l_iCounter++)
            {
                if (m_iItemSelected[l_iCounter].type == types_items.lbl || m_iItemSelected[l_iCounter].type == types_items.txtbox)
                    m_lstLabels[m_iItemSelected[l_iCounter].idx].widget.ForeColor = System.Drawing.Color.Black;
                else if (m_iItemSelected[l_iCounter].type == types_items.picture)
                    m_lstPictures[m_iItemSelected[l_iCounter].idx].widget.ForeColor = System.Drawing.Color.Black;
                else if (m_iItemSelected[l_iCounter].type == types_items.box)
                    m_lstBoxes[m_iItemSelected[l_iCounter].idx].widget.ForeColor = System.Drawing.Color.Black;
            }

            m_iItemSelected.Clear();

            // The overlay leaves its section here and is placed around the new label further down.
            m_lstSections[document_sections_tabs.SelectedIndex].section.Controls.Remove(m_selectedBox);

            l_label = new label_item();
            l_label.widget = new TransparentLabel();
            l_label.section_id = document_sections_tabs.SelectedIndex;
            l_label.widget.Visible = true;
            l_label.widget.BackColor = System.Drawing.Color.Transparent;
            // The control's font is set to size 12, while font and font_size record the font
            // chosen in the widget font fields.
            l_label.widget.Text = "texto";
            l_label.widget.Font = new System.Drawing.Font(l_label.widget.Font.FontFamily, 12, l_label.widget.Font.Style);
            l_label.font = widget_font_cmbbox.SelectedItem.ToString();
            l_label.font_size = System.Convert.ToInt32(widget_fontsize_num.Value);
            l_label.orientation = "horizontal";
            l_label.widget.Name = "lbl_" + ++m_iLblCnt;
            l_label.widget.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            l_label.widget.BorderStyle = System.Windows.Forms.BorderStyle.None;
            l_label.widget.BackColor = System.Drawing.Color.Transparent;
            l_label.widget.MouseMove += new System.Windows.Forms.MouseEventHandler(DragControl_Drag);
            l_label.widget.MouseDown += new System.Windows.Forms.MouseEventHandler(DragControl_MouseDown);
            l_label.widget.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Widget_selected_Click);
            l_label.widget.MouseUp += new System.Windows.Forms.MouseEventHandler(DragControl_MouseUp);
            l_label.widget.MouseLeave += new System.EventHandler(DragControl_MouseLeave);
            l_label.type = types_items.lbl;
            l_label.id = -1;
            m_lstLabels.Add(l_label);
            m_lstSections[l_label.section_id].section.Controls.Add(l_label.widget);

            l_structItem = new item_selected();
            // The type starts as txtbox and becomes lbl when the search below finds the new label
            // by name. Its lbl_ name comes from a counter, so the match is the last entry of
            // m_lstLabels.
            l_structItem.type = types_items.txtbox;
            for (int l_iCounter = 0; l_iCounter < m_lstLabels.Count; l_iCounter++)
            {
                if (m_lstLabels[l_iCounter].widget.Name == l_label.widget.Name)
                {
                    l_structItem.idx = l_iCounter;
                    l_structItem.type = types_items.lbl;

                    widget_fontsize_num.Value = m_lstLabels[l_iCounter].font_size;
                    widget_font_cmbbox.SelectedItem = m_lstLabels[l_iCounter].font;
                }
            }

            m_iItemSelected.Add(l_structItem);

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

            // The field list is filled from m_collLine with index 1 here and filled again further
            // down with index 0, so index 0 is what stays selected.
            widget_field_cmbbx.Items.Clear();
            widget_field_cmbbx.Items.AddRange(m_collLine);
            widget_field_cmbbx.SelectedIndex = 1;
            widget_linewidth_num.Enabled = false;

            widget_text_txtbox.Enabled = true;
            widget_id_txtbox.Enabled = false;
            widget_field_cmbbx.Enabled = false;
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

            // The new label's size in pixels is shown in units of 8, rounded down.
            widget_width_num.Value = l_label.widget.Size.Width / 8;
            widget_height_num.Value = l_label.widget.Size.Height / 8;
            // Exactly one alignment box ends up checked; a new label is TopLeft, so that box is
            // left.
            widget_alignleft_chkbtn.Checked = l_label.widget.TextAlign == System.Drawing.ContentAlignment.TopLeft;
            widget_aligncenter_chkbtn.Checked = l_label.widget.TextAlign == System.Drawing.ContentAlignment.TopCenter;
            widget_alignright_chkbtn.Checked = l_label.widget.TextAlign == System.Drawing.ContentAlignment.TopRight;
            widget_text_txtbox.Text = l_label.widget.Text;
            widget_fontbold_chkbtn.Checked = l_label.widget.Font.Bold;
            widget_fontitalic_chkbtn.Checked = l_label.widget.Font.Italic;
            widget_field_cmbbx.Items.Clear();
            widget_field_cmbbx.Items.AddRange(m_collLine);
            widget_field_cmbbx.SelectedIndex = 0;
            widget_fontsize_num.Value = l_label.font_size;
            widget_font_cmbbox.SelectedItem = l_label.font;

            // The condition fields show the label's stored condition when it is enabled, and
            // otherwise none with an empty value.
            if (m_lstLabels[l_structItem.idx].cond_enable)
            {
                if (l_label.condition == "none")
                    widget_condition_cmbbox.SelectedIndex = (int)cond_type.cond_none;
                else if (l_label.condition == "equal")
                    widget_condition_cmbbox.SelectedIndex = (int)cond_type.cond_equal;
                else if (l_label.condition == "not equal")
                    widget_condition_cmbbox.SelectedIndex = (int)cond_type.cond_not_equal;

                widget_fieldcond_cmbbox.SelectedItem = l_label.cond_resource;
                widget_valuecond_txtbox.Text = l_label.cond_value;
            }
            else
            {
                widget_condition_cmbbox.SelectedIndex = (int)cond_type.cond_none;
                widget_fieldcond_cmbbox.SelectedIndex = 0;
                widget_valuecond_txtbox.Text = "";
            }

            m_selectedBox.Name = "SelBox";
            m_selectedBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            m_selectedBox.BackColor = System.Drawing.Color.Transparent;
            // Each handler is removed before it is added, so each stays attached once however many
            // labels are added. Removing a handler that is not attached does nothing.
            m_selectedBox.Paint -= new System.Windows.Forms.PaintEventHandler(this.DrawBox_paint);
            m_selectedBox.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.DragControl_MouseUp);
            m_selectedBox.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawBox_paint);
            m_selectedBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DragControl_MouseUp);

            // The overlay takes the label's bounds; a new label keeps the default location of 0,0.
            m_selectedBox.Location = l_label.widget.Location;
            m_selectedBox.Size = l_label.widget.Size;
            // The green text marks the label as selected, and the loop at the start of the next
            // add sets it back to black.
            l_label.widget.ForeColor = System.Drawing.Color.FromArgb(255, 6, 128, 35);
            // The overlay goes onto the selected section's panel, the one that holds the new
            // label.
            m_lstSections[document_sections_tabs.SelectedIndex].section.Controls.Add(m_selectedBox);
        }
    }
}

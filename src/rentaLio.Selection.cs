/*
 * Handles selecting, deleting and mouse-dragging the label, text-field, picture and box widgets
 * placed on the section shown in document_sections_tabs. Each entry of m_iItemSelected pairs a
 * type with an index into m_lstLabels, m_lstPictures or m_lstBoxes, and every handler reaches its
 * widget through that pair, so those lists and the selection entries must stay in step. A left
 * click toggles a widget in or out of the selection, loads its properties into the widget_* panel
 * and wraps all selected widgets in the m_selectedBox frame. MouseDown records the grab point and
 * sets m_bMoused, the drag handler moves the widget and the rest of the selection by the pointer's
 * offset, and MouseUp or MouseLeave clears m_bMoused. Panel fields show pixel sizes and positions
 * divided by 8.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace rentaLio {
    public partial class rentaLio : Form {
        /// <summary>
        /// Deletes every selected widget from the current tab's section, disposes it and drops it
        /// from its backing list, then clears the selection and disables the property panel. Labels
        /// and text fields share m_lstLabels, so both types use the same branch.
        /// </summary>
        private void EliminarToolStripMenuItem_Click(object sender, System.EventArgs e) {
            // Highest indexes first, so each RemoveAt leaves the other selected indexes valid.
            m_iItemSelected = m_iItemSelected.OrderByDescending(s => s.idx).ToList();
            // RemoveAt(i--) takes the handled entry out of m_iItemSelected and steps i back, so
            // the loop's i++ lands on the entry that slid into slot i. For example, with entries
            // for indexes 3 and 1, entry 3 is handled at i = 0, removed, i becomes -1 and then 0,
            // and entry 1 is handled next.
            for (int i = 0; i < m_iItemSelected.Count(); i++) {
                if ((m_iItemSelected[i].type == types_items.lbl) || (m_iItemSelected[i].type == types_items.txtbox)) {
                    // When the backing list is empty the entry is not removed here and the loop
                    // moves past it; the Clear below drops it.
                    if (m_lstLabels.Count > 0) {
                        m_lstSections[document_sections_tabs.SelectedIndex].section.Controls.Remove(m_lstLabels[m_iItemSelected[i].idx].widget);
                        m_lstLabels[m_iItemSelected[i].idx].widget.Dispose();
                        m_lstLabels.RemoveAt(m_iItemSelected[i].idx);
                        m_iItemSelected.RemoveAt(i--);
                    }
                } else if (m_iItemSelected[i].type == types_items.picture) {
                    if (m_lstPictures.Count > 0) {
                        m_lstSections[document_sections_tabs.SelectedIndex].section.Controls.Remove(m_lstPictures[m_iItemSelected[i].idx].widget);
                        m_lstPictures[m_iItemSelected[i].idx].widget.Dispose();
                        m_lstPictures.RemoveAt(m_iItemSelected[i].idx);
                        m_iItemSelected.RemoveAt(i--);
                    }
                } else if (m_iItemSelected[i].type == types_items.box) {
                    if (m_lstBoxes.Count > 0) {
                        m_lstSections[document_sections_tabs.SelectedIndex].section.Controls.Remove(m_lstBoxes[m_iItemSelected[i].idx].widget);
                        m_lstBoxes[m_iItemSelected[i].idx].widget.Dispose();
                        m_lstBoxes.RemoveAt(m_iItemSelected[i].idx);
                        m_iItemSelected.RemoveAt(i--);
                    }
                }
            }
            // The selection frame leaves its section too, also when there is no document yet.
            m_selectedBox.Parent = null;
            // Entries skipped by the Count guards are dropped here, so the selection is always
            // empty after a delete.
            m_iItemSelected.Clear();

            // With nothing selected, the size, position, alignment, font, text and field controls
            // are disabled until the next click selects a widget. The position buttons and
            // widget_linewidth_num are not changed here.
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

        /// <summary>
        /// Left-click handler shared by the widgets. It toggles the clicked control: if it is
        /// already selected it is turned black and removed from m_iItemSelected. Otherwise it is
        /// added, after dropping the previous selection unless m_bControl is set, and the panel is
        /// filled from its backing list entry. In both cases the frame m_selectedBox is then
        /// rebuilt around whatever remains selected.
        /// </summary>
        private void Widget_selected_Click(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (e.Button == System.Windows.Forms.MouseButtons.Left) {
                widget_width_num.Enabled = true; widget_height_num.Enabled = true;
                PictureBox _aux_box;
                // The sender is the widget itself. Its Name prefix selects the branch below, and
                // its Name is compared against the list entries to find its index.
                Control _ctrl = (Control)sender;

                // The control is sent to the back first. A control that ends up selected is
                // brought to the front at the end, while a control that is deselected stays at the
                // back.
                _ctrl.SendToBack();

                Boolean _unique_control = true;
                // 9000 and 0 start the bounding-box search, so the first selected widget's edges
                // replace them.
                int _minx = 9000; int _miny = 9000; int _maxx = 0; int _maxy = 0;

                // Looks for the clicked control among the current selection by Name. A match
                // deselects it (black text, entry removed) and stops the loop, and _unique_control
                // = false skips the adding branch below.
                for (int i = 0; i < m_iItemSelected.Count(); i++) {
                    if (((m_iItemSelected[i].type == types_items.lbl) || (m_iItemSelected[i].type == types_items.txtbox)) &&  m_lstLabels[m_iItemSelected[i].idx].widget.Name == _ctrl.Name) {
                        _unique_control = false;
                        m_lstLabels[m_iItemSelected[i].idx].widget.ForeColor = System.Drawing.Color.Black;
                        m_iItemSelected.RemoveAt(i);
                        break;
                    } else if ((m_iItemSelected[i].type == types_items.picture) && m_lstPictures[m_iItemSelected[i].idx].widget.Name == _ctrl.Name) {
                        _unique_control = false;
                        m_lstPictures[m_iItemSelected[i].idx].widget.ForeColor = System.Drawing.Color.Black;
                        m_iItemSelected.RemoveAt(i);
                        break;
                    } else if ((m_iItemSelected[i].type == types_items.box) && m_lstBoxes[m_iItemSelected[i].idx].widget.Name == _ctrl.Name) {
                        _unique_control = false;
                        m_lstBoxes[m_iItemSelected[i].idx].widget.ForeColor = System.Drawing.Color.Black;
                        m_iItemSelected.RemoveAt(i);
                        break;
                    }
                }

                // Only a control that was not already selected is added, so a second click on the
                // same widget never creates a duplicate entry.
                if (_unique_control) {
                    // When m_bControl is false, a click replaces the selection: every previously
                    // selected widget turns black, the list empties and the frame leaves the
                    // section. When it is true, the new widget joins the existing selection.
                    if (!m_bControl) {
                        for (int i = 0; i < m_iItemSelected.Count(); i++) {
                            if ((m_iItemSelected[i].type == types_items.lbl) || (m_iItemSelected[i].type == types_items.txtbox)) m_lstLabels[m_iItemSelected[i].idx].widget.ForeColor = System.Drawing.Color.Black;
                            else if (m_iItemSelected[i].type == types_items.picture) m_lstPictures[m_iItemSelected[i].idx].widget.ForeColor = System.Drawing.Color.Black;
                            else if (m_iItemSelected[i].type == types_items.box) m_lstBoxes[m_iItemSelected[i].idx].widget.ForeColor = System.Drawing.Color.Black;
                        }

                        m_iItemSelected.Clear();
                        m_lstSections[document_sections_tabs.SelectedIndex].section.Controls.Remove(m_selectedBox);
                    }

                    // Pulls the widget's pixel location back inside the Minimum..Maximum range of
                    // the position fields, one bound at a time, before it is selected. A location
                    // equal to a bound is kept.
                    if (_ctrl.Location.X > widget_xpos_num.Maximum) _ctrl.Location = new System.Drawing.Point(System.Convert.ToInt32(widget_xpos_num.Maximum), _ctrl.Location.Y);
                    if (_ctrl.Location.X < widget_xpos_num.Minimum) _ctrl.Location = new System.Drawing.Point(System.Convert.ToInt32(widget_xpos_num.Minimum), _ctrl.Location.Y);
                    if (_ctrl.Location.Y > widget_ypos_num.Maximum) _ctrl.Location = new System.Drawing.Point(_ctrl.Location.X, System.Convert.ToInt32(widget_ypos_num.Maximum));
                    if (_ctrl.Location.Y < widget_ypos_num.Minimum) _ctrl.Location = new System.Drawing.Point(_ctrl.Location.X, System.Convert.ToInt32(widget_ypos_num.Minimum));

                    // Selected widgets are drawn in this green. Every deselect path resets
                    // ForeColor to Black.
                    _ctrl.ForeColor = System.Drawing.Color.FromArgb(255, 6, 128, 35);

                    item_selected item = new item_selected();

                    // The Name prefix picks the item type: "lbl_" for a fixed label, "txt_" for a
                    // data-bound text field, "pic_", "bar_" or "seal_" for entries of
                    // m_lstPictures, and "box_" for entries of m_lstBoxes. A name with none of
                    // these prefixes adds an entry with whatever type and index a new
                    // item_selected holds.
                    if (_ctrl.Name.StartsWith("lbl_")) {
                        Label _aux_lbl = (Label)_ctrl;

                        item.type = types_items.lbl;
                        widget_fontsize_num.Enabled = true;
                        widget_font_cmbbox.Enabled = true;
                        widget_fontbold_chkbtn.Enabled = true;
                        widget_fontitalic_chkbtn.Enabled = true;
                        // Within these branches, line width is enabled only for boxes.
                        widget_linewidth_num.Enabled = false;
                        widget_text_txtbox.Enabled = true;
                        widget_xpos_num.Enabled = true;
                        widget_ypos_num.Enabled = true;
                        widget_id_txtbox.Enabled = false;
                        widget_field_cmbbx.Enabled = false;
                        widget_type_cmbbx.Enabled = false;
                        widget_codebar_cmbbx.Enabled = false;
                        widget_alignleft_chkbtn.Enabled = true;   widget_aligncenter_chkbtn.Enabled = true; widget_alignright_chkbtn.Enabled = true;
                        widget_posBL_btn.Enabled = true; widget_posB_btn.Enabled = true; widget_posBR_btn.Enabled = true;
                        widget_posTL_btn.Enabled = true; widget_posT_btn.Enabled = true; widget_posTR_btn.Enabled = true;
                        widget_posL_btn.Enabled = true; widget_posC_btn.Enabled = true; widget_posR_btn.Enabled = true;

                        // Integer division turns pixels into panel units and drops any remainder.
                        // For example, a width of 85 px shows as 10.
                        widget_width_num.Value = _aux_lbl.Size.Width / 8;
                        widget_height_num.Value = _aux_lbl.Size.Height / 8;
                        widget_alignleft_chkbtn.Checked = (_aux_lbl.TextAlign == System.Drawing.ContentAlignment.TopLeft);
                        widget_aligncenter_chkbtn.Checked = (_aux_lbl.TextAlign == System.Drawing.ContentAlignment.TopCenter);
                        widget_alignright_chkbtn.Checked = (_aux_lbl.TextAlign == System.Drawing.ContentAlignment.TopRight);
                        widget_text_txtbox.Text = _aux_lbl.Text;
                        widget_fontbold_chkbtn.Checked = _aux_lbl.Font.Bold;
                        widget_fontitalic_chkbtn.Checked = _aux_lbl.Font.Italic;

                        // Finds the label's index in m_lstLabels by Name. The stored font size and
                        // font name come from the list entry, not from the control's Font. If no
                        // name matches, item.idx keeps the value the new item_selected started
                        // with.
                        for (int i = 0; i < m_lstLabels.Count; i++) {
                            if (m_lstLabels[i].widget.Name == _ctrl.Name) {
                                item.idx = i;
                                widget_fontsize_num.Value = m_lstLabels[i].font_size;
                                widget_font_cmbbox.SelectedItem = m_lstLabels[i].font;
                                break;
                            }
                        }

                        // Only the stored strings "none", "equal" and "not equal" move the
                        // condition combo. Any other string leaves its previous selection showing.
                        // With conditions disabled, the combo, the field combo (index 0) and the
                        // value box are reset.
                        if(m_lstLabels[item.idx].cond_enable) {
                            if(m_lstLabels[item.idx].condition == "none") widget_condition_cmbbox.SelectedIndex = (int)cond_type.cond_none;
                            else if (m_lstLabels[item.idx].condition == "equal") widget_condition_cmbbox.SelectedIndex = (int)cond_type.cond_equal;
                            else if (m_lstLabels[item.idx].condition == "not equal") widget_condition_cmbbox.SelectedIndex = (int)cond_type.cond_not_equal;
                            widget_fieldcond_cmbbox.SelectedItem = m_lstLabels[item.idx].cond_resource;
                            widget_valuecond_txtbox.Text = m_lstLabels[item.idx].cond_value;
                        } else {
                            widget_condition_cmbbox.SelectedIndex = (int)cond_type.cond_none;
                            widget_fieldcond_cmbbox.SelectedIndex = 0;
                            widget_valuecond_txtbox.Text = "";
                        }

                        // Orientation is matched in lower or capitalized form only. Any other
                        // value leaves the combo as it was.
                        if(m_lstLabels[item.idx].orientation == "horizontal" || m_lstLabels[item.idx].orientation == "Horizontal") {
                            widget_orientation_cmbbox.SelectedIndex = (int)orientation_type.horizontal;
                        } else if (m_lstLabels[item.idx].orientation == "vertical" || m_lstLabels[item.idx].orientation == "Vertical") {
                            widget_orientation_cmbbox.SelectedIndex = (int)orientation_type.vertical;
                        }

                        widget_fontbold_chkbtn.Checked = _aux_lbl.Font.Bold;
                        widget_fontitalic_chkbtn.Checked = _aux_lbl.Font.Italic;
                    } else if (_ctrl.Name.StartsWith("txt_")) {
                        // Text fields are also Label controls and live in m_lstLabels. The label's
                        // Text holds the name of the field it shows, and it is selected in the
                        // field combo below.
                        Label _aux_lbl = (Label)_ctrl;

                        item.type = types_items.txtbox;
                        widget_font_cmbbox.Enabled = true;
                        widget_fontsize_num.Enabled = true;
                        widget_fontbold_chkbtn.Enabled = true;
                        widget_fontitalic_chkbtn.Enabled = true;
                        widget_linewidth_num.Enabled = false;
                        widget_text_txtbox.Enabled = false;
                        widget_field_cmbbx.Enabled = true;
                        widget_type_cmbbx.Enabled = false;
                        widget_codebar_cmbbx.Enabled = false;
                        widget_alignleft_chkbtn.Enabled = true;    widget_aligncenter_chkbtn.Enabled = true; widget_alignright_chkbtn.Enabled = true;
                        widget_xpos_num.Enabled = true;
                        widget_ypos_num.Enabled = true;
                        widget_posBL_btn.Enabled = true;  widget_posB_btn.Enabled = true; widget_posBR_btn.Enabled = true;
                        widget_posTL_btn.Enabled = true; widget_posT_btn.Enabled = true; widget_posTR_btn.Enabled = true;
                        widget_posL_btn.Enabled = true; widget_posC_btn.Enabled = true; widget_posR_btn.Enabled = true;

                        widget_width_num.Value = _aux_lbl.Size.Width / 8;
                        widget_height_num.Value = _aux_lbl.Size.Height / 8;
                        // The field combo is refilled with the m_collLine entries on every
                        // text-field click, so the SelectedItem set below must match one of them.
                        widget_field_cmbbx.Items.Clear();
                        widget_field_cmbbx.Items.AddRange(m_collLine);
                      
                        // The id box is editable only when the field shown is "header.Text" or
                        // "line.Description".
                        if (_aux_lbl.Text == "header.Text" || _aux_lbl.Text == "line.Description") widget_id_txtbox.Enabled = true;  else widget_id_txtbox.Enabled = false;

                        for (int i = 0; i < m_lstLabels.Count; i++) {
                            if (m_lstLabels[i].widget.Name == _ctrl.Name) {
                                item.idx = i;
                                widget_fontsize_num.Value = m_lstLabels[i].font_size;
                                widget_font_cmbbox.SelectedItem = m_lstLabels[i].font;
                                widget_field_cmbbx.SelectedItem = _aux_lbl.Text;
                                // The stored id of the matching entry goes into widget_id_txtbox
                                // through its Value property.
                                widget_id_txtbox.Value = m_lstLabels[i].id;
                                break;
                            }
                        }

                        if (m_lstLabels[item.idx].cond_enable) {
                            if (m_lstLabels[item.idx].condition == "none") widget_condition_cmbbox.SelectedIndex = (int)cond_type.cond_none;
                            else if (m_lstLabels[item.idx].condition == "equal") widget_condition_cmbbox.SelectedIndex = (int)cond_type.cond_equal;
                            else if (m_lstLabels[item.idx].condition == "not equal") widget_condition_cmbbox.SelectedIndex = (int)cond_type.cond_not_equal;
                            widget_fieldcond_cmbbox.SelectedItem = m_lstLabels[item.idx].cond_resource;
                            widget_valuecond_txtbox.Text = m_lstLabels[item.idx].cond_value;
                        } else {
                            widget_condition_cmbbox.SelectedIndex = (int)cond_type.cond_none;
                            widget_fieldcond_cmbbox.SelectedIndex = 0;
                            widget_valuecond_txtbox.Text = "";
                        }

                        if (m_lstLabels[item.idx].orientation == "horizontal" || m_lstLabels[item.idx].orientation == "Horizontal") {
                            widget_orientation_cmbbox.SelectedIndex = (int)orientation_type.horizontal;
                        } else if (m_lstLabels[item.idx].orientation == "vertical" || m_lstLabels[item.idx].orientation == "Vertical") {
                            widget_orientation_cmbbox.SelectedIndex = (int)orientation_type.vertical;
                        }

                        widget_alignleft_chkbtn.Checked = (_aux_lbl.TextAlign == System.Drawing.ContentAlignment.TopLeft);
                        widget_aligncenter_chkbtn.Checked = (_aux_lbl.TextAlign == System.Drawing.ContentAlignment.TopCenter);
                        widget_alignright_chkbtn.Checked = (_aux_lbl.TextAlign == System.Drawing.ContentAlignment.TopRight);
                        widget_fontbold_chkbtn.Checked = _aux_lbl.Font.Bold;
                        widget_fontitalic_chkbtn.Checked = _aux_lbl.Font.Italic;
                    } else if (_ctrl.Name.StartsWith("pic_") || _ctrl.Name.StartsWith("bar_") || _ctrl.Name.StartsWith("seal_")) {
                        // The Count guard skips the whole branch when m_lstPictures is empty. The
                        // entry is then still added below with its default type and index.
                        if (m_lstPictures.Count > 0) {
                            _aux_box = (PictureBox)_ctrl;

                            item.type = types_items.picture;

                            widget_font_cmbbox.Enabled = false;
                            widget_fontsize_num.Enabled = false;
                            widget_fontbold_chkbtn.Enabled = false;
                            widget_fontitalic_chkbtn.Enabled = false;
                            widget_text_txtbox.Enabled = false;
                            widget_field_cmbbx.Enabled = false;
                            widget_type_cmbbx.Enabled = true;
                            widget_linewidth_num.Enabled = false;
                            widget_alignleft_chkbtn.Checked = false;
                            widget_aligncenter_chkbtn.Checked = false;
                            widget_alignright_chkbtn.Checked = false;
                            widget_xpos_num.Enabled = true;
                            widget_ypos_num.Enabled = true;
                            widget_posBL_btn.Enabled = true;   widget_posB_btn.Enabled = true; widget_posBR_btn.Enabled = true;
                            widget_posTL_btn.Enabled = true; widget_posT_btn.Enabled = true; widget_posTR_btn.Enabled = true;
                            widget_posL_btn.Enabled = true; widget_posC_btn.Enabled = true; widget_posR_btn.Enabled = true;
                            widget_fontbold_chkbtn.Checked = false;  widget_fontitalic_chkbtn.Checked = false;
                            widget_field_cmbbx.Items.Clear();
                            // Pictures, barcodes and seals choose their resource from the
                            // m_collHeader fields, unlike text fields, which use m_collLine.
                            widget_field_cmbbx.Items.AddRange( m_collHeader );

                            // This loop has no break, so if several entries shared the control's
                            // Name, the last one would set item.idx and the panel.
                            for (int i = 0; i < m_lstPictures.Count; i++) {
                                if(m_lstPictures[i].widget.Name == _ctrl.Name ) {
                                    item.idx = i;
                                    widget_id_txtbox.Value = m_lstPictures[i].widget_id;
                                    // Entries of picture type box carry no resource, so the field
                                    // combo keeps no selection for them.
                                    if (m_lstPictures[i].pic_type != types_pictures.box) widget_field_cmbbx.SelectedItem = m_lstPictures[i].resource;
                                    widget_type_cmbbx.SelectedIndex = (int)m_lstPictures[i].pic_type;
                                    // The stored alignment is compared with the lower-cased
                                    // HorizontalAlignment names "left", "center" and "right", so
                                    // at most one check button ends up checked.
                                    widget_alignleft_chkbtn.Checked = (m_lstPictures[i].alignment == System.Windows.Forms.HorizontalAlignment.Left.ToString().ToLower());
                                    widget_aligncenter_chkbtn.Checked = (m_lstPictures[i].alignment == System.Windows.Forms.HorizontalAlignment.Center.ToString().ToLower());
                                    widget_alignright_chkbtn.Checked = (m_lstPictures[i].alignment == System.Windows.Forms.HorizontalAlignment.Right.ToString().ToLower());

                                    // Barcodes take their size from the code type: width and
                                    // height are disabled and the barcode-type combo is enabled
                                    // and loaded. For other picture types only the barcode combo
                                    // is disabled.
                                    if (m_lstPictures[i].pic_type != types_pictures.barcode) widget_codebar_cmbbx.Enabled = false;
                                    else {
                                        widget_width_num.Enabled = false;
                                        widget_height_num.Enabled = false;
                                        widget_codebar_cmbbx.Enabled = true;
                                        widget_codebar_cmbbx.SelectedItem = m_lstPictures[i].barcode_type;
                                    }
                                }
                            }

                            if (m_lstPictures[item.idx].cond_enable) {
                                if (m_lstPictures[item.idx].condition == "none") widget_condition_cmbbox.SelectedIndex = (int)cond_type.cond_none;
                                else if (m_lstPictures[item.idx].condition == "equal") widget_condition_cmbbox.SelectedIndex = (int)cond_type.cond_equal;
                                else if (m_lstPictures[item.idx].condition == "not equal") widget_condition_cmbbox.SelectedIndex = (int)cond_type.cond_not_equal;
                                widget_fieldcond_cmbbox.SelectedItem = m_lstPictures[item.idx].cond_resource;
                                widget_valuecond_txtbox.Text = m_lstPictures[item.idx].cond_value;
                            } else {
                                widget_condition_cmbbox.SelectedIndex = (int)cond_type.cond_none;
                                widget_fieldcond_cmbbox.SelectedIndex = 0;
                                widget_valuecond_txtbox.Text = "";
                            }

                            if (m_lstPictures[item.idx].orientation == "horizontal" || m_lstPictures[item.idx].orientation == "Horizontal") {
                                widget_orientation_cmbbox.SelectedIndex = (int)orientation_type.horizontal;
                            } else if (m_lstPictures[item.idx].orientation == "vertical" || m_lstPictures[item.idx].orientation == "Vertical") {
                                widget_orientation_cmbbox.SelectedIndex = (int)orientation_type.vertical;
                            }

                            widget_width_num.Value = _aux_box.Size.Width / 8;
                            widget_height_num.Value = _aux_box.Size.Height / 8;
                        }
                    } else if (_ctrl.Name.StartsWith("box_")) {
                        if (m_lstBoxes.Count > 0) {
                            // Boxes are PictureBox controls kept in m_lstBoxes and follow the same
                            // index lookup as pictures.
                            _aux_box = (PictureBox)_ctrl;

                            item.type = types_items.box;

                            widget_font_cmbbox.Enabled = false;
                            widget_fontsize_num.Enabled = false;
                            widget_fontbold_chkbtn.Enabled = false;
                            widget_fontitalic_chkbtn.Enabled = false;
                            widget_orientation_cmbbox.Enabled = false;
                            widget_codebar_cmbbx.Enabled = false;
                            widget_text_txtbox.Enabled = false;
                            widget_id_txtbox.Enabled = true;
                            widget_field_cmbbx.Enabled = false;
                            widget_type_cmbbx.Enabled = true;
                            widget_xpos_num.Enabled = true;
                            widget_ypos_num.Enabled = true;
                            widget_linewidth_num.Enabled = true;
                            // widget_type_cmbbx is enabled a few lines above and disabled here, so
                            // for boxes it ends up disabled while still showing the box type.
                            widget_type_cmbbx.Enabled = false;
                            widget_alignleft_chkbtn.Enabled = false; widget_aligncenter_chkbtn.Enabled = false; widget_alignright_chkbtn.Enabled = false;
                            widget_alignleft_chkbtn.Checked = false; widget_aligncenter_chkbtn.Checked = false; widget_alignright_chkbtn.Checked = false;
                            widget_fontbold_chkbtn.Checked = false; widget_fontitalic_chkbtn.Checked = false;
                            widget_posBL_btn.Enabled = true; widget_posB_btn.Enabled = true; widget_posBR_btn.Enabled = true;
                            widget_posTL_btn.Enabled = true; widget_posT_btn.Enabled = true; widget_posTR_btn.Enabled = true;
                            widget_posL_btn.Enabled = true; widget_posC_btn.Enabled = true; widget_posR_btn.Enabled = true;

                            // The combo index is the numeric value of types_pictures.box, the same
                            // enum-to-index mapping the picture branch uses with pic_type.
                            widget_type_cmbbx.SelectedIndex = System.Convert.ToInt16(types_pictures.box);

                            for (int i = 0; i < m_lstBoxes.Count; i++) {
                                if (m_lstBoxes[i].widget.Name == _ctrl.Name) {
                                    item.idx = i;
                                    widget_id_txtbox.Value = m_lstBoxes[i].widget_id;
                                }
                            }

                            if (m_lstBoxes[item.idx].cond_enable) {
                                if (m_lstBoxes[item.idx].condition == "none") widget_condition_cmbbox.SelectedIndex = (int)cond_type.cond_none;
                                else if (m_lstBoxes[item.idx].condition == "equal") widget_condition_cmbbox.SelectedIndex = (int)cond_type.cond_equal;
                                else if (m_lstBoxes[item.idx].condition == "not equal") widget_condition_cmbbox.SelectedIndex = (int)cond_type.cond_not_equal;
                                widget_fieldcond_cmbbox.SelectedItem = m_lstBoxes[item.idx].cond_resource;
                                widget_valuecond_txtbox.Text = m_lstBoxes[item.idx].cond_value;
                            } else {
                                widget_condition_cmbbox.SelectedIndex = (int)cond_type.cond_none;
                                widget_fieldcond_cmbbox.SelectedIndex = 0;
                                widget_valuecond_txtbox.Text = "";
                            }

                            widget_width_num.Value = _aux_box.Size.Width / 8;
                            widget_height_num.Value = _aux_box.Size.Height / 8;
                        }
                    }

                    // The clicked widget takes keyboard focus before it is recorded and raised.
                    _ctrl.Focus();

                    m_iItemSelected.Add(item);

                    // Raising the newly selected widget above the others undoes the SendToBack at
                    // the start of this handler.
                    _ctrl.BringToFront();
                }

                // Builds the bounding rectangle of all selected widgets in pixels. For example, a
                // widget at (16,24) sized 40x8 and one at (80,8) sized 16x16 give a min corner of
                // (16,8) and a max corner of (96,32).
                for (int i = 0; i < m_iItemSelected.Count(); i++) {
                    if (m_iItemSelected[i].type == types_items.lbl || m_iItemSelected[i].type == types_items.txtbox) _ctrl = m_lstLabels[m_iItemSelected[i].idx].widget;
                    else if (m_iItemSelected[i].type == types_items.picture) _ctrl = m_lstPictures[m_iItemSelected[i].idx].widget;
                    else if (m_iItemSelected[i].type == types_items.box) _ctrl = m_lstBoxes[m_iItemSelected[i].idx].widget;

                    if (_ctrl.Location.X < _minx) _minx = _ctrl.Location.X;
                    if (_ctrl.Location.Y < _miny) _miny = _ctrl.Location.Y;

                    if (_ctrl.Location.X + _ctrl.Size.Width > _maxx) _maxx = _ctrl.Location.X + _ctrl.Size.Width;
                    if (_ctrl.Location.Y + _ctrl.Size.Height > _maxy) _maxy = _ctrl.Location.Y + _ctrl.Size.Height;
                }

                // The frame is removed before it is re-added, so it never sits twice in the
                // section. When the selection is now empty it stays removed.
                m_lstSections[document_sections_tabs.SelectedIndex].section.Controls.Remove(m_selectedBox);

                if (m_iItemSelected.Count() > 0) {
                    // These settings override the per-type choices above. A lone label ends with
                    // id and field enabled, and a multi-selection has both disabled.
                    if (m_iItemSelected.Count() > 1) {
                        widget_id_txtbox.Enabled = false;
                        widget_field_cmbbx.Enabled = false;
                    } else {
                        widget_id_txtbox.Enabled = true;
                        widget_field_cmbbx.Enabled = true;
                    }

                    m_selectedBox.Name = "SelBox";
                    m_selectedBox.SizeMode = PictureBoxSizeMode.StretchImage;
                    m_selectedBox.BackColor = Color.Transparent;
                    // Detaching before attaching keeps exactly one Paint and one MouseUp handler
                    // on m_selectedBox, however many clicks rebuild it.
                    m_selectedBox.Paint -= new PaintEventHandler(this.DrawBox_paint);
                    m_selectedBox.MouseUp -= new MouseEventHandler(this.DragControl_MouseUp);
                    m_selectedBox.Paint += new PaintEventHandler(this.DrawBox_paint);
                    m_selectedBox.MouseUp += new MouseEventHandler(this.DragControl_MouseUp);

                    // With the example above, the frame sits at (16,8) with size 80x24, covering
                    // every selected widget.
                    m_selectedBox.Location = new System.Drawing.Point(_minx, _miny);
                    m_selectedBox.Size = new System.Drawing.Size(_maxx - _minx, _maxy - _miny);

                    m_lstSections[document_sections_tabs.SelectedIndex].section.Controls.Add(m_selectedBox);

                    // m_bIgnoreChange is true only while the two position fields are written, then
                    // set back to false.
                    m_bIgnoreChange = true;
                    // Decimal division keeps fractions, so a min x of 36 px shows as 4.5, while
                    // sizes above use integer division.
                    widget_xpos_num.Value = System.Convert.ToDecimal(_minx) / 8;
                    widget_ypos_num.Value = System.Convert.ToDecimal(_miny) / 8;
                    m_bIgnoreChange = false;
                }
            }
        }
        /// <summary>
        /// MouseMove handler for dragging. It moves the control under the pointer and, when that
        /// control is selected, every other selected widget and the frame by the same pixel offset,
        /// updating the position fields as it goes.
        /// </summary>
        private void DragControl_Drag(object sender, System.Windows.Forms.MouseEventArgs e) {
            Control _ctrl = (Control)sender;
            Control _aux_ctrl = (Control)sender;
            int _minx = 9000, _miny = 9000;

            if (e.Button == System.Windows.Forms.MouseButtons.Left && m_bMoused) {
                // e.X and e.Y are relative to the dragged control, so subtracting the grab point
                // saved by DragControl_MouseDown gives the move since the last event. For example,
                // grabbed at (5,5) with the pointer now at (12,9), x = 7 and y = 4, and a control
                // at (40,16) goes to (47,20).
                int x = e.X - m_Xo;
                int y = e.Y - m_Yo;
                System.Drawing.Point _new_location = new System.Drawing.Point(_ctrl.Left + x, _ctrl.Top + y);
                System.Drawing.Point _new_aux_location;

                if (_ctrl.Location.X != _new_location.X || _ctrl.Location.Y != _new_location.Y) {
                    // The move goes ahead when at least one axis stays strictly inside its field's
                    // Minimum..Maximum, and each axis is applied only if it is inside itself. A
                    // control can slide along one edge while the other axis is held, but a
                    // location equal to a bound is rejected.
                    if (_new_location.X > widget_xpos_num.Minimum && _new_location.X < widget_xpos_num.Maximum || _new_location.Y > widget_ypos_num.Minimum && _new_location.Y < widget_ypos_num.Maximum) {
                        if (_new_location.X > widget_xpos_num.Minimum && _new_location.X < widget_xpos_num.Maximum) {
                            _ctrl.Location = new System.Drawing.Point(_new_location.X, _ctrl.Location.Y);
                            widget_xpos_num.Value = System.Convert.ToDecimal(_ctrl.Location.X) / 8;
                        }
                        if (_new_location.Y > widget_ypos_num.Minimum && _new_location.Y < widget_ypos_num.Maximum) {
                            _ctrl.Location = new System.Drawing.Point(_ctrl.Location.X, _new_location.Y);
                            widget_ypos_num.Value = System.Convert.ToDecimal(_ctrl.Location.Y) / 8;
                        }
                        // Growing and then shrinking by one pixel leaves the size unchanged but
                        // sets Size twice on each move.
                        _ctrl.Size = new System.Drawing.Size(_ctrl.Size.Width + 1, _ctrl.Size.Height + 1);
                        _ctrl.Size = new System.Drawing.Size(_ctrl.Size.Width - 1, _ctrl.Size.Height - 1);

                        Boolean _selected = false;
                        // Checks whether the dragged control is in the selection by comparing
                        // Names through each entry's list. Only a selected control drags the rest
                        // of the group and the frame with it.
                        for (int i = 0; i < m_iItemSelected.Count; i++) if(((m_iItemSelected[i].type == types_items.lbl) || (m_iItemSelected[i].type == types_items.txtbox)) && (m_lstLabels[m_iItemSelected[i].idx].widget.Name == _ctrl.Name)) _selected = true;
                            else if ((m_iItemSelected[i].type == types_items.picture) && (m_lstPictures[m_iItemSelected[i].idx].widget.Name == _ctrl.Name)) _selected = true;
                            else if ((m_iItemSelected[i].type == types_items.box) && (m_lstBoxes[m_iItemSelected[i].idx].widget.Name == _ctrl.Name)) _selected = true;
                        
                        if (_selected) {
                            // The minimum starts at the dragged control's new corner. Other
                            // widgets lower it only if they actually moved on this event.
                            _minx = _ctrl.Location.X; _miny = _ctrl.Location.Y;
                            for (int i = 0; i < m_iItemSelected.Count(); i++) {
                                if (m_iItemSelected[i].type == types_items.lbl || m_iItemSelected[i].type == types_items.txtbox) _aux_ctrl = m_lstLabels[m_iItemSelected[i].idx].widget;
                                else if (m_iItemSelected[i].type == types_items.picture) _aux_ctrl = m_lstPictures[m_iItemSelected[i].idx].widget;
                                else if (m_iItemSelected[i].type == types_items.box) _aux_ctrl = m_lstBoxes[m_iItemSelected[i].idx].widget;

                                // The dragged control already moved above, so it is skipped here
                                // to avoid applying the offset twice.
                                if (_ctrl.Name != _aux_ctrl.Name) {
                                    _new_aux_location = new System.Drawing.Point(_aux_ctrl.Left + x, _aux_ctrl.Top + y);

                                    // Each companion is moved per axis under the same strict range
                                    // test, so a widget at the edge of the range stays put while
                                    // the others move on.
                                    if (_new_aux_location.X != _aux_ctrl.Location.X || _new_aux_location.Y != _aux_ctrl.Location.Y) {
                                        if (_new_aux_location.X > widget_xpos_num.Minimum && _new_aux_location.X < widget_xpos_num.Maximum) _aux_ctrl.Location = new System.Drawing.Point(_new_aux_location.X, _aux_ctrl.Location.Y);
                                        if (_new_aux_location.Y > widget_ypos_num.Minimum && _new_aux_location.Y < widget_ypos_num.Maximum) _aux_ctrl.Location = new System.Drawing.Point(_aux_ctrl.Location.X, _new_aux_location.Y);

                                        _aux_ctrl.Size = new System.Drawing.Size(_aux_ctrl.Size.Width + 1, _aux_ctrl.Size.Height + 1);
                                        _aux_ctrl.Size = new System.Drawing.Size(_aux_ctrl.Size.Width - 1, _aux_ctrl.Size.Height - 1);

                                        if (_aux_ctrl.Location.X < _minx) _minx = _aux_ctrl.Location.X;
                                        if (_aux_ctrl.Location.Y < _miny) _miny = _aux_ctrl.Location.Y;
                                    }
                                }
                            }

                            if (m_iItemSelected.Count() > 0) {
                                // The frame moves by the full offset without the range test, so it
                                // follows the pointer even on an axis where some widgets were held
                                // back.
                                m_selectedBox.Location = new System.Drawing.Point(m_selectedBox.Location.X + x, m_selectedBox.Location.Y + y);
                                m_selectedBox.Size = new System.Drawing.Size(m_selectedBox.Size.Width + 1, m_selectedBox.Size.Height + 1);
                                m_selectedBox.Size = new System.Drawing.Size(m_selectedBox.Size.Width - 1, m_selectedBox.Size.Height - 1);

                                m_bIgnoreChange = true;
                                // The fields are updated only while the minimum is below their
                                // Maximum, with m_bIgnoreChange raised around the writes.
                                if (_minx < widget_xpos_num.Maximum) widget_xpos_num.Value = System.Convert.ToDecimal(_minx) / 8;
                                if (_miny < widget_ypos_num.Maximum) widget_ypos_num.Value = System.Convert.ToDecimal(_miny) / 8;
                                m_bIgnoreChange = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ends any drag. A right-button release also turns every selected widget black, empties
        /// the selection and takes the frame off the current section.
        /// </summary>
        private void DragControl_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            m_bMoused = false;
            if (e.Button == System.Windows.Forms.MouseButtons.Right) {
                for (int i = 0; i < m_iItemSelected.Count(); i++) {
                    if (m_iItemSelected[i].type == types_items.lbl || m_iItemSelected[i].type == types_items.txtbox) m_lstLabels[m_iItemSelected[i].idx].widget.ForeColor = System.Drawing.Color.Black;
                    else if (m_iItemSelected[i].type == types_items.picture) m_lstPictures[m_iItemSelected[i].idx].widget.ForeColor = System.Drawing.Color.Black;
                    else if (m_iItemSelected[i].type == types_items.box) m_lstBoxes[m_iItemSelected[i].idx].widget.ForeColor = System.Drawing.Color.Black;
                }
                m_iItemSelected.Clear();
                m_lstSections[document_sections_tabs.SelectedIndex].section.Controls.Remove(m_selectedBox);
            }
        }

        /// <summary>
        /// m_bMoused is set for any button, but only a left press raises the control and records
        /// the grab point used by DragControl_Drag.
        /// </summary>
        private void DragControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            m_bMoused = true;
            Control _ctrl = (Control)sender;
            if (e.Button == System.Windows.Forms.MouseButtons.Left) {
                _ctrl.BringToFront();
                m_Xo = e.X;
                m_Yo = e.Y;
            }
        }

        /// <summary>
        /// Leaving the control stops the drag, so a later move over it without a new press does
        /// nothing.
        /// </summary>
        private void DragControl_MouseLeave(object sender, System.EventArgs e) {
            if (m_bMoused) m_bMoused = false;
        }
    }
}

/*
 * Aligns the current selection inside the active document section by shifting every selected
 * widget by one shared offset. Each handler first measures the bounding box of the selected
 * labels, text boxes, pictures and boxes. It then derives an X and Y offset from the section's
 * size and moves every widget and the selection outline by that offset. Finally it writes the
 * group's new top-left corner, divided by 8, into the X and Y spinners. Most position buttons
 * delegate to MoveSelection, while the right and bottom-right buttons compute their offsets
 * inline.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace rentaLio {
	public partial class rentaLio : Form {
		/// <summary>
		/// Places the selection flush with the section's right edge and centres it vertically. The
		/// selection keeps its internal layout because every widget gets the same offset.
		/// </summary>
		private void Widget_posR_btn_Click(object sender, EventArgs e) {
			// Left and top start at 9000 and right and bottom at 0, so the first widget always
			// replaces them. A widget with a coordinate above 9000 would never become the left or
			// top.
			int ileft = 9000, iright = 0;
			int itop = 9000, ibottom = 0;

			// An empty selection returns before anything is read or moved.
			if (m_iItemSelected.Count() == 0) return;

			Control widget = (Control) sender;
			for (int iI = 0; iI < m_iItemSelected.Count(); iI++) {
				// The item type picks which list idx indexes into, and labels and text boxes share
				// m_lstLabels.
				if (m_iItemSelected[iI].type == types_items.lbl || m_iItemSelected[iI].type == types_items.txtbox) widget = m_lstLabels[m_iItemSelected[iI].idx].widget;
				else if (m_iItemSelected[iI].type == types_items.picture) widget = m_lstPictures[m_iItemSelected[iI].idx].widget;
				else if (m_iItemSelected[iI].type == types_items.box) widget = m_lstBoxes[m_iItemSelected[iI].idx].widget;

				if (widget.Location.X < ileft) ileft = widget.Location.X;
				if (widget.Location.X + widget.Size.Width > iright) iright = widget.Location.X + widget.Size.Width;
				if (widget.Location.Y < itop) itop = widget.Location.Y;
				if (widget.Location.Y + widget.Size.Height > ibottom) ibottom = widget.Location.Y + widget.Size.Height;
			}

			int isectionWidth = m_lstSections[document_sections_tabs.SelectedIndex].section.Width;
			int ibbCenter = (ibottom + itop) / 2;
			int isectionCenter = m_lstSections[document_sections_tabs.SelectedIndex].section.Height / 2;

			// Subtracting this pulls the right edge onto the section width. For example, a right
			// edge of 500 in a section 800 wide gives -300, a move of 300 to the right.
			int idiffX = iright - isectionWidth;
			// Centres by midpoints, both found with integer division. Top 100 and bottom 300 give
			// 200, and a section 600 high gives 300, so idiffY is -100 and the group moves down
			// 100.
			int idiffY = ibbCenter - isectionCenter;

			// The X and Y fields get the group's new left and top edges.
			ileft = itop = 9000;
			for (int iI = 0; iI < m_iItemSelected.Count(); iI++) {
				if (m_iItemSelected[iI].type == types_items.lbl || m_iItemSelected[iI].type == types_items.txtbox) widget = m_lstLabels[m_iItemSelected[iI].idx].widget;
				else if (m_iItemSelected[iI].type == types_items.picture) widget = m_lstPictures[m_iItemSelected[iI].idx].widget;
				else if (m_iItemSelected[iI].type == types_items.box) widget = m_lstBoxes[m_iItemSelected[iI].idx].widget;

				widget.Location = new Point(widget.Location.X - idiffX, widget.Location.Y - idiffY);

				// Growing by one pixel and shrinking back leaves the size as it was, but Size is
				// set to a different value twice, so the control's resize events fire.
				widget.Size = new Size(widget.Size.Width + 1, widget.Size.Height + 1);
				widget.Size = new Size(widget.Size.Width - 1, widget.Size.Height - 1);

				if (widget.Location.X < ileft) ileft = widget.Location.X;
				if (widget.Location.Y < itop) itop = widget.Location.Y;
			}

			// The selection outline gets the same offset, so it stays around the moved widgets.
			m_selectedBox.Location = new Point(m_selectedBox.Location.X - idiffX, m_selectedBox.Location.Y - idiffY);
			m_selectedBox.Size = new Size(m_selectedBox.Size.Width + 1, m_selectedBox.Size.Height + 1);
			m_selectedBox.Size = new Size(m_selectedBox.Size.Width - 1, m_selectedBox.Size.Height - 1);
			
			// m_bIgnoreChange is held true only while the two spinners are written.
			m_bIgnoreChange = true;
			// Spinner values are pixel positions divided by 8, so 300 pixels shows as 37.5.
			widget_xpos_num.Value = Convert.ToDecimal(ileft) / 8;
			widget_ypos_num.Value = Convert.ToDecimal(itop) / 8;
			m_bIgnoreChange = false;
		}

		/// <summary>
		/// Places the selection's bounding box in the section's bottom-right corner, with the right
		/// and bottom edges landing on the section width and height. This gives the same result as
		/// MoveSelection(2, 2).
		/// </summary>
		private void Widget_posBR_btn_Click(object sender, EventArgs e) {
			int ileft = 9000, iright = 0;
			int itop = 9000, ibottom = 0;

			if (m_iItemSelected.Count() == 0) return;

			Control widget = (Control) sender;
			for (int iI = 0; iI < m_iItemSelected.Count(); iI++) {
				if (m_iItemSelected[iI].type == types_items.lbl || m_iItemSelected[iI].type == types_items.txtbox) widget = m_lstLabels[m_iItemSelected[iI].idx].widget;
				else if (m_iItemSelected[iI].type == types_items.picture) widget = m_lstPictures[m_iItemSelected[iI].idx].widget;
				else if (m_iItemSelected[iI].type == types_items.box) widget = m_lstBoxes[m_iItemSelected[iI].idx].widget;

				if (widget.Location.X < ileft) ileft = widget.Location.X;
				if (widget.Location.X + widget.Size.Width > iright) iright = widget.Location.X + widget.Size.Width;
				if (widget.Location.Y < itop) itop = widget.Location.Y;
				if (widget.Location.Y + widget.Size.Height > ibottom) ibottom = widget.Location.Y + widget.Size.Height;
			}

			int isectionWidth = m_lstSections[document_sections_tabs.SelectedIndex].section.Width;
			int isectionHeight = m_lstSections[document_sections_tabs.SelectedIndex].section.Height;

			int idiffX = iright - isectionWidth;
			// A bottom edge of 400 in a section 600 high gives -200, which moves the group 200
			// down so its bottom sits at 600.
			int idiffY = ibottom - isectionHeight;

			ileft = itop = 9000;
			for (int iI = 0; iI < m_iItemSelected.Count(); iI++) {
				if (m_iItemSelected[iI].type == types_items.lbl || m_iItemSelected[iI].type == types_items.txtbox) widget = m_lstLabels[m_iItemSelected[iI].idx].widget;
				else if (m_iItemSelected[iI].type == types_items.picture) widget = m_lstPictures[m_iItemSelected[iI].idx].widget;
				else if (m_iItemSelected[iI].type == types_items.box) widget = m_lstBoxes[m_iItemSelected[iI].idx].widget;

				widget.Location = new Point(widget.Location.X - idiffX, widget.Location.Y - idiffY);

				widget.Size = new Size(widget.Size.Width + 1, widget.Size.Height + 1);
				widget.Size = new Size(widget.Size.Width - 1, widget.Size.Height - 1);

				if (widget.Location.X < ileft) ileft = widget.Location.X;
				if (widget.Location.Y < itop) itop = widget.Location.Y;
			}

			m_selectedBox.Location = new Point(m_selectedBox.Location.X - idiffX, m_selectedBox.Location.Y - idiffY);
			m_selectedBox.Size = new Size(m_selectedBox.Size.Width + 1, m_selectedBox.Size.Height + 1);
			m_selectedBox.Size = new Size(m_selectedBox.Size.Width - 1, m_selectedBox.Size.Height - 1);
			
			m_bIgnoreChange = true;
			widget_xpos_num.Value = Convert.ToDecimal(ileft) / 8;
			widget_ypos_num.Value = Convert.ToDecimal(itop) / 8;
			m_bIgnoreChange = false;
		}

		/// <summary>
		/// The first argument picks the horizontal spot and the second the vertical, each 0, 1 or
		/// 2.
		/// </summary>
		private void Widget_posTL_btn_Click(object sender, EventArgs e) { MoveSelection(0, 0); }
		private void Widget_posT_btn_Click(object sender, EventArgs e) { MoveSelection(1, 0); }
		private void Widget_posTR_btn_Click(object sender, EventArgs e) { MoveSelection(2, 0); }
		private void Widget_posL_btn_Click(object sender, EventArgs e) { MoveSelection(0, 1); }
		private void Widget_posC_btn_Click(object sender, EventArgs e) { MoveSelection(1, 1); }
		private void Widget_posBL_btn_Click(object sender, EventArgs e) { MoveSelection(0, 2); }
		private void Widget_posB_btn_Click(object sender, EventArgs e) { MoveSelection(1, 2); }

		/// <summary>
		/// This moves the whole selection by one offset so its bounding box meets the section at
		/// p_iH across and p_iV down: 0 is the left or top edge, 1 the middle, 2 the right or
		/// bottom edge.
		/// </summary>
		private void MoveSelection(int p_iH, int p_iV) {
			int ileft = 9000, iright = 0;
			int itop = 9000, ibottom = 0;

			if (m_iItemSelected.Count() == 0) return;

			// Stays null until a selected item's type matches one of the branches.
			Control widget = null;
			for (int iI = 0; iI < m_iItemSelected.Count(); iI++) {
				if (m_iItemSelected[iI].type == types_items.lbl || m_iItemSelected[iI].type == types_items.txtbox) widget = m_lstLabels[m_iItemSelected[iI].idx].widget;
				else if (m_iItemSelected[iI].type == types_items.picture) widget = m_lstPictures[m_iItemSelected[iI].idx].widget;
				else if (m_iItemSelected[iI].type == types_items.box) widget = m_lstBoxes[m_iItemSelected[iI].idx].widget;

				if (widget.Location.X < ileft) ileft = widget.Location.X;
				if (widget.Location.X + widget.Size.Width > iright) iright = widget.Location.X + widget.Size.Width;
				if (widget.Location.Y < itop) itop = widget.Location.Y;
				if (widget.Location.Y + widget.Size.Height > ibottom) ibottom = widget.Location.Y + widget.Size.Height;
			}

			// The free room beside the box, times 0, 1/2 or 1, is where its left and top edges go.
			int idiffX = ileft - (m_lstSections[document_sections_tabs.SelectedIndex].section.Width - (iright - ileft)) * p_iH / 2;
			// Same rule as the X offset. For example, a section 800 wide and a box from 100 to 300
			// leave 600 free. With 1 this gives 300, so idiffX is -200 and the box moves to
			// 300..500; with 2 it gives 600 and the box ends at 800. The product is taken before
			// halving with integer division, so 601 free under 1 gives 300.
			int idiffY = itop - (m_lstSections[document_sections_tabs.SelectedIndex].section.Height - (ibottom - itop)) * p_iV / 2;

			for (int iI = 0; iI < m_iItemSelected.Count(); iI++) {
				if (m_iItemSelected[iI].type == types_items.lbl || m_iItemSelected[iI].type == types_items.txtbox) widget = m_lstLabels[m_iItemSelected[iI].idx].widget;
				else if (m_iItemSelected[iI].type == types_items.picture) widget = m_lstPictures[m_iItemSelected[iI].idx].widget;
				else if (m_iItemSelected[iI].type == types_items.box) widget = m_lstBoxes[m_iItemSelected[iI].idx].widget;

				widget.Location = new Point(widget.Location.X - idiffX, widget.Location.Y - idiffY);
				widget.Size = new Size(widget.Size.Width + 1, widget.Size.Height + 1);
				widget.Size = new Size(widget.Size.Width - 1, widget.Size.Height - 1);
			}

			m_selectedBox.Location = new Point(m_selectedBox.Location.X - idiffX, m_selectedBox.Location.Y - idiffY);
			m_selectedBox.Size = new Size(m_selectedBox.Size.Width + 1, m_selectedBox.Size.Height + 1);
			m_selectedBox.Size = new Size(m_selectedBox.Size.Width - 1, m_selectedBox.Size.Height - 1);

			m_bIgnoreChange = true;
			// Every widget moved by the same offset, so the old left minus idiffX is the new left
			// and no second pass over the widgets is needed.
			widget_xpos_num.Value = Convert.ToDecimal(ileft - idiffX) / 8;
			widget_ypos_num.Value = Convert.ToDecimal(itop - idiffY) / 8;
			m_bIgnoreChange = false;
		}

		/// <summary>
		/// When called with disposing true, the components container is disposed before the base
		/// Form releases its own resources.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}


	}
}

/*
 * Exercises the label designer end to end: each test builds a fresh main form through the Designer
 * helper, drives it with clicks, keys and spinner values, and checks either the live controls or
 * the XML that Save writes to a temporary file of its own. The sizes in the tests follow one
 * scale: a document of 57 by 45 gives a section of 456 by 360 pixels, so each unit is 8 pixels.
 * Save and Open go straight to the file dialogs' FileOk handler, so no dialog is shown. Parallel
 * runs are turned off for the assembly because every test works through the same process-wide
 * Application and its OpenForms list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace rentaLio.Tests
{
    /// <summary>
    /// One test for each job of the designer, each through the main form as the program wires it.
    /// </summary>
    public class JobTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own shown main form and
        /// never sees another test's layout.
        /// </summary>
        private readonly Designer d = new Designer();
        /// <summary>
        /// A new GUID name for each test keeps saved files apart, so one test cannot read another's
        /// output.
        /// </summary>
        private readonly string m_strFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");

        /// <summary>
        /// xUnit calls this after each test. It closes the form and any newDocument dialogs that
        /// are still open, then removes the temporary file.
        /// </summary>
        public void Dispose()
        {
            d.Dispose();
            // File.Delete does not throw when the file is missing, so tests that never save still
            // clean up without error.
            File.Delete(m_strFile);
        }

        /// <summary>
        /// Saves to the test's temporary file and parses the text, so a test can query it with
        /// XPath. A malformed file fails here with an XmlException.
        /// </summary>
        private XmlDocument SaveXml()
        {
            XmlDocument l_doc = new XmlDocument();
            l_doc.LoadXml(d.Save(m_strFile));
            return l_doc;
        }

        [Fact]
        public void Start_opens_the_window_with_its_menus_toolbar_and_tabs()
        {
            Assert.True(d.Form.Visible);
            // Checks the menu captions in their order on the strip.
            Assert.Equal(new[] { "Archivo", "Objeto", "Diseño" }, d.Get<MenuStrip>("menuStrip1").Items.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.Equal(new[] { "Objeto", "Diseño", "Documento" }, d.Get<TabControl>("tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.NotNull(d.Get<ToolStripButton>("shortcut_newdocument").Image);
            // Item 1 of this list is written to the XML as "equal" and item 2 as "not equal", as
            // the later tests expect.
            Assert.Equal(new object[] { "Ninguna", "Equal", "NotEqual" }, d.Get<ComboBox>("section_condition_cmbbox").Items.Cast<object>());
        }

        [Fact]
        public void New_document_gives_one_section_of_the_size_entered()
        {
            // A label is added to this first document so that the second New can be seen to
            // discard it.
            d.NewDocument("etiqueta", 57, 45);
            d.Click("shortcut_addlabel");
            // At 8 pixels per unit, the second document of 40 by 30 gives a section of 320 by 240.
            d.NewDocument("precio", 40, 30);

            Assert.Equal("precio", d.Get<TextBox>("document_name_txtbox").Text);
            Assert.Equal(40, d.Get<NumericUpDown>("document_width_num").Value);
            // The second New leaves a single tab, and its name is reset to "Design 1".
            Assert.Equal(new[] { "Design 1" }, d.Tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.Equal(new Size(320, 240), d.Section(0).Size);
            Assert.Empty(d.List("m_lstLabels"));

            // A name typed into a cancelled dialog does not reach the document.
            d.Click("new_document");
            // The dialog opened by the click is the newest newDocument form in OpenForms.
            newDocument l_dialog = Application.OpenForms.OfType<newDocument>().Last();
            ((TextBox)Designer.Field(l_dialog, "newdocument_name_txtbox")).Text = "otra";
            ((Button)Designer.Field(l_dialog, "newdocument_cancel")).PerformClick();
            // Cancel closes the dialog without taking its text, so the name is still that of the
            // last accepted document.
            Assert.Equal("precio", d.Get<TextBox>("document_name_txtbox").Text);
        }

        [Fact]
        public void Sections_are_added_at_the_document_size_and_the_last_is_never_removed()
        {
            d.NewDocument("s", 57, 45);
            // The menu item and the toolbar button each add a section, which gives three tabs. The
            // newest tab becomes the selected one.
            d.Click("añadirHijoToolStripMenuItem");
            d.Click("shortcut_addsection");
            Assert.Equal(3, d.Tabs.TabCount);
            Assert.Equal(2, d.Tabs.SelectedIndex);
            // New sections take the document size: 57×8 by 45×8 gives 456 by 360.
            Assert.Equal(new Size(456, 360), d.Section(2).Size);

            d.Tabs.SelectedIndex = 1;
            // Removes the selected tab, index 1. "Section 3" keeps its own name and is not
            // renumbered.
            d.Click("eliminarToolStripMenuItem2");
            Assert.Equal(new[] { "Design 1", "Section 3" }, d.Tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            d.Click("shortcut_removesection");
            // The second removal is made while only one section is left. The test expects it to do
            // nothing.
            d.Click("shortcut_removesection");
            Assert.Equal(1, d.Tabs.TabCount);
            Assert.Single(d.List("m_lstSections"));

            // A removed section's objects go with it; the next section keeps its own.
            d.Click("shortcut_addlabel");
            // The label goes into section 0. The new section then becomes the selection, so the
            // box is placed in it.
            d.Click("shortcut_addsection");
            d.Click("shortcut_addbox");
            d.Tabs.SelectedIndex = 0;
            d.Click("shortcut_removesection");
            // Only the box, saved as type "shape", is left after section 0 is removed, which shows
            // the label went with its section.
            Assert.Equal(new[] { "shape" }, SaveXml().SelectNodes("//section//item").Cast<XmlElement>().Select(e => e.GetAttribute("type")));
        }

        [Fact]
        public void Section_properties_and_conditions_are_saved_around_their_section()
        {
            d.NewDocument("c", 57, 45);
            // These spinners take document units. The saved section below shows 50 by 20 as 400 by
            // 160.
            d.Get<TextBox>("section_name_txtbox").Text = "Cabecera";
            d.Get<NumericUpDown>("section_width_num").Value = 50;
            d.Get<NumericUpDown>("section_height_num").Value = 20;
            ComboBox l_condition = d.Get<ComboBox>("section_condition_cmbbox");
            ComboBox l_field = d.Get<ComboBox>("section_fieldcond_cmbbox");
            TextBox l_value = d.Get<TextBox>("section_valuecond_txtbox");
            // Edit raises OnEnter and OnLeave around each change. The test expects only changes
            // made inside that bracket to be kept.
            Designer.Edit(l_field, () => l_field.SelectedIndex = 2);
            Designer.Edit(l_condition, () => l_condition.SelectedIndex = 1);
            Designer.Edit(l_value, () => l_value.Text = "7");
            // Outside the condition controls a change is not stored.
            l_value.Text = "8";
            d.Click("shortcut_addsection");
            // The new section is the selected one, so the type applies to it. Type 1 is saved with
            // the section name and the condition value "WEIGHT" on header.LabelType.
            d.Get<ComboBox>("section_type_cmbbox").SelectedIndex = 1;

            string l_strXml = d.Save(m_strFile);
            // Carriage returns are removed so that the check holds whether lines end in CRLF or
            // LF. The condition is saved around its section, indented one tab deeper.
            Assert.Contains("<if condition=\"equal\" resource1=\"header.EAN8\" value2=\"7\">\n\t\t<section name=\"Cabecera\" width=\"400\" height=\"160\"", l_strXml.Replace("\r", ""));
            Assert.Contains("<if condition=\"equal\" resource1=\"header.LabelType\" value2=\"WEIGHT\">\n\t\t<section name=\"WEIGHT\" width=\"456\" height=\"360\"", l_strXml.Replace("\r", ""));
        }

        [Fact]
        public void Objects_are_added_from_the_menu_and_the_toolbar()
        {
            d.NewDocument("o", 57, 45);
            foreach (string l_strItem in new[] { "add_label", "add_entry", "cajeadoToolStripMenuItem", "add_picture", "selloToolStripMenuItem", "add_barcode" })
                d.Click(l_strItem);
            foreach (string l_strItem in new[] { "shortcut_addlabel", "shortcut_addentry", "shortcut_addbox", "shortcut_addpicture", "shortcut_addseal", "shortcut_addbarcode" })
                d.Click(l_strItem);

            // Labels and entries share one list. Each kind has its own counter, so after two
            // rounds the names are lbl_1, txt_1, lbl_2, txt_2.
            Assert.Equal(new[] { "lbl_1", "txt_1", "lbl_2", "txt_2" }, Enumerable.Range(0, 4).Select(i => d.Widget("m_lstLabels", i).Name));
            // Pictures, seals and barcodes share one list, again with a counter for each kind.
            Assert.Equal(new[] { "pic_1", "seal_1", "bar_1", "pic_2", "seal_2", "bar_2" }, Enumerable.Range(0, 6).Select(i => d.Widget("m_lstPictures", i).Name));
            Assert.Equal(2, d.List("m_lstBoxes").Count);
            // Twelve objects, six from the menu and six from the toolbar. The selection frame,
            // named SelBox, is left out of the count.
            Assert.Equal(12, d.Section(0).Controls.Cast<Control>().Count(c => c.Name != "SelBox"));
        }

        [Fact]
        public void Double_click_selects_ctrl_adds_and_right_click_clears()
        {
            d.NewDocument("sel", 57, 45);
            d.Click("shortcut_addbarcode");
            d.Click("shortcut_addseal");
            Control l_barcode = d.Widget("m_lstPictures", 0), l_seal = d.Widget("m_lstPictures", 1);
            ComboBox l_orientation = d.Get<ComboBox>("widget_orientation_cmbbox");
            // The seal was added last, so it is the selection that this orientation change applies
            // to.
            l_orientation.SelectedIndex = 1;

            // A layout with no label: the picture's own orientation is shown.
            d.Select(l_barcode);
            // When the barcode is selected, the combo shows the barcode's own index 0 and not the
            // seal's 1.
            Assert.Equal(0, l_orientation.SelectedIndex);
            // Select released Ctrl with its key-up, so Ctrl is pressed again here before adding to
            // the selection.
            d.Key(Keys.ControlKey);
            d.DoubleClick(l_seal);
            Assert.Equal(2, d.List("m_iItemSelected").Count);
            // The selection frame covers the union of both widgets' bounds.
            Assert.Equal(d.Bounds(l_barcode, l_seal), d.Get<Control>("m_selectedBox").Bounds);
            // A second double-click takes an object out of the selection.
            d.DoubleClick(l_seal);
            Assert.Single(d.List("m_iItemSelected"));

            // A right-button mouse-up on a widget clears the whole selection and takes the frame
            // off the section.
            Designer.Raise(l_barcode, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0));
            Assert.Empty(d.List("m_iItemSelected"));
            Assert.DoesNotContain(d.Get<Control>("m_selectedBox"), d.Section(0).Controls.Cast<Control>());
        }

        [Fact]
        public void The_selection_moves_by_drag_arrow_keys_and_spinners()
        {
            d.NewDocument("m", 57, 45);
            d.Click("shortcut_addlabel");
            d.Click("shortcut_addbox");
            Control l_label = d.Widget("m_lstLabels", 0), l_box = d.Widget("m_lstBoxes", 0);
            // The label and the box are both at the section's corner (0, 0).
            d.Select(l_label, l_box);
            // New objects stand on the section's corner, and the keys move them off it.
            foreach (Keys l_key in new[] { Keys.Right, Keys.Right, Keys.Down })
                d.Key(l_key);
            // Each arrow key moves one pixel: two Rights and a Down give (2, 1).
            Assert.Equal(new Point(2, 1), l_label.Location);
            d.Get<NumericUpDown>("widget_xpos_num").Value = 2;
            d.Get<NumericUpDown>("widget_ypos_num").Value = 1;
            // The spinners take units, so 2 and 1 become pixels 16 and 8. The box and the frame
            // move to the same place.
            Assert.Equal(new Point(16, 8), l_label.Location);
            Assert.Equal(new Point(16, 8), d.Get<Control>("m_selectedBox").Location);

            d.Key(Keys.Right);
            d.Key(Keys.Down);
            // After the spinners, both objects were at (16, 8). One Right and one Down move them
            // to (17, 9).
            Assert.Equal(new Point(17, 9), l_box.Location);

            // A drag with the left button from (5, 5) to (25, 15) moves by (20, 10). Both selected
            // objects go from (17, 9) to (37, 19).
            Designer.Raise(l_label, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Designer.Raise(l_label, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 25, 15, 0));
            Designer.Raise(l_label, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 25, 15, 0));
            Assert.Equal(new Point(37, 19), l_label.Location);
            Assert.Equal(new Point(37, 19), l_box.Location);
        }

        [Fact]
        public void Size_spinners_resize_the_selection_and_set_a_box_line()
        {
            d.NewDocument("z", 57, 45);
            d.Click("shortcut_addlabel");
            d.Click("shortcut_addbox");
            d.Select(d.Widget("m_lstLabels", 0), d.Widget("m_lstBoxes", 0));
            // With two objects selected, width 20 and height 5 give each of them 160 by 40 pixels.
            d.Get<NumericUpDown>("widget_width_num").Value = 20;
            d.Get<NumericUpDown>("widget_height_num").Value = 5;
            d.Get<NumericUpDown>("widget_linewidth_num").Value = 7;

            Assert.Equal(new Size(160, 40), d.Widget("m_lstLabels", 0).Size);
            Assert.Equal(new Size(160, 40), d.Widget("m_lstBoxes", 0).Size);
            // The line width is kept on the box's own item as the raw spinner value, with no
            // scaling.
            Assert.Equal(7, Designer.Field(d.List("m_lstBoxes")[0], "line_width"));
        }

        [Fact]
        public void Object_properties_reach_the_saved_layout()
        {
            d.NewDocument("p", 57, 45);
            d.Click("shortcut_addlabel");
            d.Get<TextBox>("widget_text_txtbox").Text = "Hola";
            d.Get<ComboBox>("widget_font_cmbbox").SelectedItem = "Arial";
            d.Get<NumericUpDown>("widget_fontsize_num").Value = 20;
            CheckBox l_bold = d.Get<CheckBox>("widget_fontbold_chkbtn");
            // CheckBox.OnClick toggles Checked, as a mouse click on the box would.
            Designer.Raise(l_bold, "OnClick", EventArgs.Empty);
            d.Get<RadioButton>("widget_aligncenter_chkbtn").Checked = true;
            d.Get<ComboBox>("widget_fieldcond_cmbbox").SelectedItem = "line.Price";
            d.Get<TextBox>("widget_valuecond_txtbox").Text = "0";
            // Index 2 is saved as "not equal", and the label's item is wrapped in an if element.
            d.Get<ComboBox>("widget_condition_cmbbox").SelectedIndex = 2;

            d.Click("shortcut_addentry");
            d.Get<ComboBox>("widget_field_cmbbx").SelectedItem = "line.Weight";
            // The new entry is the selection, so the field and the id go to it and not to the
            // label.
            d.Get<NumericUpDown>("widget_id_txtbox").Value = 5;
            // A new object is the selection.
            d.Click("shortcut_addpicture");
            d.Get<ComboBox>("widget_type_cmbbx").SelectedIndex = 1;
            d.Click("shortcut_addbarcode");
            d.Get<ComboBox>("widget_codebar_cmbbx").SelectedItem = "code128";
            d.Get<ComboBox>("widget_orientation_cmbbox").SelectedIndex = 1;

            XmlElement l_section = (XmlElement)SaveXml().SelectSingleNode("//section");
            XmlElement l_label = (XmlElement)l_section.SelectSingleNode("if[@condition='not equal' and @resource1='line.Price' and @value2='0']/item[@type='label']");
            Assert.Equal("Hola", l_label.InnerText);
            Assert.Equal("Arial Bold 20", l_label.GetAttribute("font"));
            Assert.Equal("center", l_label.GetAttribute("alignment"));
            Assert.Equal("5", ((XmlElement)l_section.SelectSingleNode("item[@type='field' and @resource='line.Weight']")).GetAttribute("id"));
            // A new seal is 64 pixels wide, which is 8 units.
            Assert.Equal("64", ((XmlElement)l_section.SelectSingleNode("item[@type='seal']")).GetAttribute("width"));
            XmlElement l_barcode = (XmlElement)l_section.SelectSingleNode("item[@type='barcode']");
            // Without a chosen data field, the test expects the barcode to be saved with the
            // resource header.CODE128.
            Assert.Equal("code128 header.CODE128 Vertical", l_barcode.GetAttribute("barcode_type") + " " + l_barcode.GetAttribute("resource") + " " + l_barcode.GetAttribute("orientation"));

            // Size and style reach the label of a selection that also holds a picture.
            d.Click("shortcut_addseal");
            // In this selection, the picture is item 2 of m_lstPictures, after the picture and the
            // barcode added above.
            d.Select(d.Widget("m_lstLabels", 0), d.Widget("m_lstPictures", 2));
            d.Get<NumericUpDown>("widget_fontsize_num").Value = 10;
            Designer.Raise(d.Get<CheckBox>("widget_fontitalic_chkbtn"), "OnClick", EventArgs.Empty);
            // Bold was already on from the first part of the test. After the italic click, the
            // test expects the label's style to be Italic alone.
            Assert.Equal(FontStyle.Italic, d.Widget("m_lstLabels", 0).Font.Style);
            Designer.Raise(l_bold, "OnClick", EventArgs.Empty);
            // Clicking bold again leaves the label's style as Bold alone.
            Assert.Equal(FontStyle.Bold, d.Widget("m_lstLabels", 0).Font.Style);
        }

        [Fact]
        public void The_nine_position_buttons_put_the_selection_where_their_names_say()
        {
            d.NewDocument("pos", 57, 45);
            d.Click("shortcut_addlabel");
            d.Click("shortcut_addbox");
            Control l_label = d.Widget("m_lstLabels", 0), l_box = d.Widget("m_lstBoxes", 0);
            // The label at (0, 0), 100×24, and the box at (80, 40), 100×50, together cover a
            // rectangle of 180×90 from (0, 0).
            l_label.Size = new Size(100, 24);
            l_box.Size = new Size(100, 50);
            l_box.Location = new Point(80, 40);
            d.Select(l_label, l_box);

            foreach (var l_pos in new[] { "TL", "T", "TR", "L", "C", "R", "BL", "B", "BR" })
            {
                d.Click("widget_pos" + l_pos + "_btn");
                // Column from the last letter of the name: L gives 0, R gives 2, anything else
                // gives 1. So "T" and "C" are centred.
                int l_iH = l_pos.EndsWith("L") ? 0 : l_pos.EndsWith("R") ? 2 : 1;
                int l_iV = l_pos.StartsWith("T") ? 0 : l_pos.StartsWith("B") ? 2 : 1;
                // The free room is 456−180=276 across and 360−90=270 down. For example, "C" gives
                // (138, 135), and "BR" gives (276, 270).
                Assert.Equal(new Rectangle((456 - 180) * l_iH / 2, (360 - 90) * l_iV / 2, 180, 90), d.Bounds(l_label, l_box));
                Assert.Equal(d.Bounds(l_label, l_box).Location, d.Get<Control>("m_selectedBox").Location);
                // The spinners show the new corner in units, that is the pixel position divided by
                // 8.
                Assert.Equal(new PointF(d.Bounds(l_label, l_box).X / 8f, d.Bounds(l_label, l_box).Y / 8f), new PointF((float)d.Get<NumericUpDown>("widget_xpos_num").Value, (float)d.Get<NumericUpDown>("widget_ypos_num").Value));
            }

            // With nothing selected the buttons leave the layout as it is.
            Designer.Raise(l_label, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0));
            d.Click("widget_posR_btn");
            // The rectangle is still where "BR" left it, (276, 270), because no selection remains
            // to move.
            Assert.Equal(new Rectangle(276, 270, 180, 90), d.Bounds(l_label, l_box));
        }

        [Fact]
        public void Delete_key_and_menu_remove_the_selection()
        {
            d.NewDocument("del", 57, 45);
            for (int i = 0; i < 4; i++)
                d.Click("shortcut_addlabel");
            d.Select(d.Widget("m_lstLabels", 0), d.Widget("m_lstLabels", 2));
            // The Delete key goes to the tab control and removes labels 0 and 2, leaving lbl_2 and
            // lbl_4.
            d.Key(Keys.Delete);
            Assert.Equal(new[] { "lbl_2", "lbl_4" }, Enumerable.Range(0, 2).Select(i => d.Widget("m_lstLabels", i).Name));

            d.Click("shortcut_addlabel");
            d.Select(d.Widget("m_lstLabels", 0), d.Widget("m_lstLabels", 1));
            // The menu item removes both selected labels, lbl_2 and lbl_4, so only the newly added
            // lbl_5 is left.
            d.Click("eliminarToolStripMenuItem");
            Assert.Equal("lbl_5", d.Widget("m_lstLabels", 0).Name);
            Assert.Single(d.List("m_lstLabels"));
            Assert.Equal(1, d.Section(0).Controls.OfType<Label>().Count());
            Assert.DoesNotContain(d.Get<Control>("m_selectedBox"), d.Section(0).Controls.Cast<Control>());
        }

        [Fact]
        public void Save_writes_the_layout_as_xml()
        {
            d.NewDocument("g", 57, 45);
            // The barcode is added first, but the saved order below follows a fixed order of types
            // and not the order of the clicks.
            foreach (string l_strItem in new[] { "shortcut_addbarcode", "shortcut_addlabel", "shortcut_addentry", "shortcut_addbox", "shortcut_addseal", "shortcut_addpicture" })
                d.Click(l_strItem);

            // The quotes, ampersand and angle brackets test that the saved XML escapes text in
            // attributes and in element content.
            d.Get<TextBox>("document_name_txtbox").Text = "Pan & \"Queso\"";
            d.Select(d.Widget("m_lstLabels", 0));
            d.Get<TextBox>("widget_text_txtbox").Text = "<1 & 2>";

            XmlElement l_report = SaveXml().DocumentElement;
            Assert.Equal("report", l_report.Name);
            Assert.Equal(new[] { "label", "field", "shape", "logo", "seal", "barcode" }, l_report.SelectNodes("section/item").Cast<XmlElement>().Select(e => e.GetAttribute("type")));
            // Both values come back exactly as typed, which shows the file escaped them correctly.
            Assert.Equal("Pan & \"Queso\" <1 & 2>", l_report.GetAttribute("name") + " " + l_report.SelectSingleNode("section/item").InnerText);
        }

        [Fact]
        public void Open_reads_a_saved_layout_back()
        {
            d.NewDocument("ida", 57, 45);
            d.Click("shortcut_addlabel");
            d.Get<ComboBox>("widget_font_cmbbox").SelectedItem = "Arial";
            d.Get<RadioButton>("widget_aligncenter_chkbtn").Checked = true;
            CheckBox l_bold = d.Get<CheckBox>("widget_fontbold_chkbtn");
            Designer.Raise(l_bold, "OnClick", EventArgs.Empty);
            // Most steps change whatever the latest added object is, so the saved file holds a mix
            // of fonts, conditions, sizes and positions for Open to restore.
            d.Get<NumericUpDown>("widget_xpos_num").Value = 10;
            d.Click("shortcut_addlabel");
            d.Get<ComboBox>("widget_condition_cmbbox").SelectedIndex = 1;
            d.Click("shortcut_addentry");
            d.Get<NumericUpDown>("widget_id_txtbox").Value = 3;
            d.Get<NumericUpDown>("widget_height_num").Value = 5;
            d.Click("shortcut_addbox");
            d.Click("shortcut_addpicture");
            d.Click("shortcut_addseal");
            d.Get<RadioButton>("widget_alignright_chkbtn").Checked = true;
            d.Get<NumericUpDown>("widget_ypos_num").Value = 20;
            d.Get<ComboBox>("widget_codebar_cmbbx").SelectedItem = "code128";
            d.Click("shortcut_addbarcode");
            d.Get<NumericUpDown>("widget_xpos_num").Value = 25;
            ComboBox l_condition = d.Get<ComboBox>("section_condition_cmbbox");
            // Changed inside Edit so that the section condition is stored and saved.
            Designer.Edit(l_condition, () => l_condition.SelectedIndex = 2);
            d.Click("shortcut_addsection");
            d.Get<ComboBox>("section_type_cmbbox").SelectedIndex = 1;
            d.Click("shortcut_addlabel");
            // This text is the reference for the round trip: reading it back and saving again must
            // give the same characters.
            string l_strSaved = d.Save(m_strFile);

            // A second main form, separate from d, so that nothing from the first layout can carry
            // over except through the file.
            using (Designer l_other = new Designer())
            {
                l_other.Open(m_strFile);
                Assert.Equal("ida", l_other.Get<TextBox>("document_name_txtbox").Text);
                // Loading a file allows objects to be added, just as New does.
                Assert.True(l_other.Get<ToolStripButton>("shortcut_addlabel").Enabled);
                Assert.Equal(l_strSaved, l_other.Save(m_strFile));
            }
        }

        [Fact]
        public void Open_undoes_the_alignment_anchor_and_keeps_the_conditions()
        {
            // The item positions are anchored by their alignment, and the page orientation is
            // written as text. Open must convert both back into editor values.
            File.WriteAllText(m_strFile, "<report name=\"h\" page_width=\"50\" page_height=\"30\" page_orientation=\"landscape\"><section name=\"S\" width=\"400\" height=\"240\" x=\"0\" y=\"0\">"
                + "<item type=\"label\" x=\"200\" y=\"8\" alignment=\"right\" width=\"100\" height=\"20\" font=\"Arial Italic 12\">A</item>"
                + "<item type=\"seal\" resource=\"header.Seal\" alignment=\"center\" x=\"100\" y=\"8\" width=\"64\" height=\"64\"></item>"
                + "<item type=\"barcode\" resource=\"header.EAN8\" barcode_type=\"ean8\" alignment=\"left\" orientation=\"Horizontal\" x=\"0\" y=\"100\" width=\"160\" height=\"80\"></item>"
                + "<if condition=\"equal\" resource1=\"line.Units\" value2=\"2\"><item type=\"shape\" x=\"16\" y=\"24\" width=\"80\" height=\"40\" line_width=\"3\"></item></if>"
                + "</section></report>");
            d.Open(m_strFile);

            // The right-aligned label is anchored at its right edge: 200−100 gives a left edge of
            // 100.
            Assert.Equal(new Point(100, 8), d.Widget("m_lstLabels", 0).Location);
            Assert.True(d.Widget("m_lstLabels", 0).Font.Italic);
            // The centred seal is anchored at its middle: 100−64/2 gives 68.
            Assert.Equal(new Point(68, 8), d.Widget("m_lstPictures", 0).Location);
            Assert.Equal(new Size(160, 80), d.Widget("m_lstPictures", 1).Size);
            Assert.Equal(new Size(400, 240), d.Section(0).Size);
            // The orientation "landscape" is shown as index 1.
            Assert.Equal(1, d.Get<ComboBox>("document_orientation_cmbbox").SelectedIndex);
            XmlElement l_shape = (XmlElement)SaveXml().SelectSingleNode("//section/if[@condition='equal' and @resource1='line.Units' and @value2='2']/item[@type='shape']");
            // The shape inside an if element comes back under the same condition, and its line
            // width of 3 is saved again.
            Assert.Equal("3", l_shape.GetAttribute("line_width"));
        }

        [Fact]
        public void A_file_that_does_not_read_leaves_the_layout_in_use()
        {
            d.NewDocument("e", 57, 45);
            // A truncated element, so reading the file fails partway through.
            File.WriteAllText(m_strFile, "<report name=\"x\"><section");

            Assert.ThrowsAny<XmlException>(() =>
            {
                // Raise calls the handler through reflection, so its exception arrives wrapped.
                // The inner exception is rethrown so that its own type is checked.
                try { d.Open(m_strFile); }
                catch (System.Reflection.TargetInvocationException l_ex) { throw l_ex.InnerException; }
            });
            Assert.Equal("e", d.Get<TextBox>("document_name_txtbox").Text);
            d.Get<NumericUpDown>("document_width_num").Value = 30;
            // The old document still drives the section: 30 units × 8 gives 240 pixels.
            Assert.Equal(240, d.Section(0).Width);
        }

        [Fact]
        public void Document_name_size_and_orientation_are_saved_with_the_layout()
        {
            d.NewDocument("doc", 57, 45);
            d.Get<TextBox>("document_name_txtbox").Text = "Balanza";
            d.Get<NumericUpDown>("document_width_num").Value = 60;
            d.Get<NumericUpDown>("document_height_num").Value = 40;
            d.Get<ComboBox>("document_orientation_cmbbox").SelectedIndex = 1;

            // 60 by 40 units give 480 by 320 pixels.
            Assert.Equal(new Size(480, 320), d.Section(0).Size);
            XmlElement l_report = SaveXml().DocumentElement;
            // The page size is saved in units and not pixels, and orientation index 1 is saved as
            // "landscape".
            Assert.Equal("Balanza 60 40 landscape", string.Join(" ", new[] { "name", "page_width", "page_height", "page_orientation" }.Select(l_report.GetAttribute)));
        }

        [Fact]
        public void Exit_closes_the_window()
        {
            d.Click("salirToolStripMenuItem1");
            // The test passes whether closing the form disposes it or only hides it.
            Assert.True(d.Form.IsDisposed || !d.Form.Visible);
        }
    }
}

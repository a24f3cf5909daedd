/*
 * Plain records that tie each control placed on the form to the data describing it: its section,
 * picture kind, resource, text settings and an optional condition, given as an enable flag plus
 * condition, resource and value strings. Because they are structs, they are copied on assignment.
 * Editing a field of a copy leaves the stored one unchanged, while the widget field still points
 * to the same shared control.
 */
using System.Windows.Forms;

namespace rentaLio
{
    public partial class rentaLio : Form
    {
        // Structs
        private struct box_item
        {
            public rentaLio.TransparentPictureBox widget;
            public types_pictures pic_type;
            public int section_id, widget_id, line_width;
            public string resource;
            public bool cond_enable;
            public string condition, cond_resource, cond_value;
        }

        private struct item_selected
        {
            public types_items type;
            public int idx;
        }

        private struct label_item
        {
            public rentaLio.TransparentLabel widget;
            public int section_id;
            public string orientation, font;
            /// <summary>
            /// label_item keeps an id where the picture items keep widget_id, and it stores its own
            /// types_items kind.
            /// </summary>
            public int font_size, id;
            public bool cond_enable;
            public string condition, cond_resource, cond_value;
            public types_items type;
        }

        private struct line_item
        {
            /// <summary>
            /// Unlike box_item, the widget here is a plain PictureBox, not a transparent one; the
            /// other fields match box_item.
            /// </summary>
            public System.Windows.Forms.PictureBox widget;
            public types_pictures pic_type;
            public int section_id, widget_id, line_width;
            public string resource;
            public bool cond_enable;
            public string condition, cond_resource, cond_value;
        }

        private struct picture_item
        {
            public rentaLio.TransparentPictureBox widget;
            public types_pictures pic_type;
            public int section_id, widget_id;
            public string resource;
            public string barcode_type;
            public string alignment;            // Si es un sello, alineación (left o right)
            public string orientation;          // Si es un logo o un sello, orientación (top o bottom)
            public bool cond_enable;
            public string condition, cond_resource, cond_value;
        }

        private struct section_item
        {
            public System.Windows.Forms.Panel section;
            public bool cond_enable;
            public string condition, cond_resource, cond_value;
        }
    }
}

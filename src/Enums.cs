// Enums

internal enum types_items
{
    /// <summary>
    /// Value 0, so a default item_selected has type none.
    /// </summary>
    none,
    lbl,
    txtbox,
    picture,
    box
}

internal enum types_pictures
{
    logo,
    seal,
    barcode,
    box,
    qr
}

/// <summary>
/// Indexes of the widget and section condition combos.
/// </summary>
internal enum cond_type
{
    cond_none,
    cond_equal,
    cond_not_equal
}

/// <summary>
/// Indexes of widget_orientation_cmbbox.
/// </summary>
internal enum orientation_type
{
    horizontal,
    vertical
}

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
    box
}

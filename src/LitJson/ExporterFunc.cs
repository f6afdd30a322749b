namespace LitJson {
    /// <summary>
    /// Untyped form that receives obj as object, so each exporter must cast it to its own concrete
    /// type.
    /// </summary>
    internal delegate void ExporterFunc(object obj, JsonWriter writer);

    // To get around the problem with changing the value of a list item when gotten from the list,
    // instead of getting it, modifying it, and then having the changed value as a list item:
    // get it, then have an exporter function for that type that takes the object to export, being the
    // listitem, directly modify and write to the writer.
    // Can be used in other cases too.
    public delegate void ExporterFunc<T>(T obj, JsonWriter writer);
}

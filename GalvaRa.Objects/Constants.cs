namespace GalvaRa.Constants {
    /// <summary>
    /// The kind of a template field; the names are the TmfFieldType values.
    /// </summary>
    public enum DataType {
        Header,
        Data,
        Trailer
    }

    /// <summary>
    /// The mode in which FrmTemplateDetail is opened.
    /// </summary>
    public enum EntityType {
        New,
        Edit,
        Template
    }
}

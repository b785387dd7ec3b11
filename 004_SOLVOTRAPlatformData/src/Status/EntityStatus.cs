namespace SOLVOTRA.Platform.Data.Status
{
    /// <summary>
    /// Value of an entity's Status column; stored as a byte (Convert.ToByte).
    /// </summary>
    public enum EntityStatus
    {
        Normal = 0
    }

    /// <summary>
    /// Value of an entity's Flag column; stored as a byte (Convert.ToByte).
    /// </summary>
    public enum EntityFlag
    {
        Default = 0
    }

    /// <summary>
    /// Value of a project's Type column; stored as a byte (Convert.ToByte).
    /// </summary>
    public enum ProjectType
    {
        Undefined = 0
    }
}

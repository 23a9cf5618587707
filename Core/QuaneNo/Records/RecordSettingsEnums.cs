namespace QuaneNo.Records
{
    /// <summary>Order of the services in the work lists (RecordSettings.SortierungLeistung).</summary>
    public enum EnumSortLeistung
    {
        Standard
    }

    /// <summary>Additional service shown in the work lists (RecordSettings.ZusatzLeistung1/2).</summary>
    public enum EnumZusatzLeistung
    {
        Keine
    }

    /// <summary>Order of the work list (RecordSettings.Sortierung).</summary>
    public enum SortOption
    {
        Standard
    }
}

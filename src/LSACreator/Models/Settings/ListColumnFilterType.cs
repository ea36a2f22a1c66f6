namespace LSACreator.Models.Settings
{
    // Opposite filters stand side by side (ListColumnSettingsViewModel.HasFullFilter)
    public enum ListColumnFilterType
    {
        /// <summary>
        /// Reordering or inserting members changes which pairs HasFullFilter reports.
        /// </summary>
        StartsWith,
        NotStartsWith,
        EndsWith,
        NotEndsWith,
        Contains,
        NotContains
    }
}

namespace MelvinixDataLib
{
    /// <summary>Supplier record flags changed from the maintenance screens.</summary>
    public static class SupplierCommDL
    {
        /// <summary>Deleted 1 takes the supplier off the lists (its history stays); 0 puts it back.</summary>
        public static void UpdateSupplierDeleted(string SupplierNumber, int Deleted)
        {
            Sql.Exec(null, "UPDATE Supplier SET Deleted = @p1 WHERE SupplierNumber = @p0", SupplierNumber.Trim(), Deleted == 1);
        }
    }
}

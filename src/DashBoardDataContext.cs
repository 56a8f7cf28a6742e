/*
 * Exposes a LINQ to SQL data context for the database mapped as TelvoZo, with one queryable table
 * property per branch, inventory, client, sale, credit, goods-received and WG entity class. Every
 * constructor passes a connection and a mapping source to DataContext and then calls OnCreated, so
 * the partial hook runs after base setup whichever constructor is used. Warning 1591, missing XML
 * documentation, is silenced for the whole file.
 */
#pragma warning disable 1591

namespace MiraLin
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="TelvoZo")]
	public partial class DashBoardDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Built once from the entity classes' mapping attributes and shared by every instance that
		/// does not pass its own mapping source.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    #endregion
		
		/// <summary>
		/// Takes its connection string from the application settings in the ferox properties.
		/// </summary>
		public DashBoardDataContext() : 
				base(global::ferox.Properties.Settings.Default.TelvoZoConnectionString, mappingSource)
		{
			OnCreated();
		}
		
		public DashBoardDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public DashBoardDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public DashBoardDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public DashBoardDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// Each table property calls GetTable on every access; the returned table is a query root,
		/// and no rows are read until a query over it is enumerated.
		/// </summary>
		public System.Data.Linq.Table<BranchConnection> BranchConnections
		{
			get
			{
				return this.GetTable<BranchConnection>();
			}
		}
		
		public System.Data.Linq.Table<BranchInventory> BranchInventories
		{
			get
			{
				return this.GetTable<BranchInventory>();
			}
		}
		
		public System.Data.Linq.Table<BranchClient> BranchClients
		{
			get
			{
				return this.GetTable<BranchClient>();
			}
		}
		
		public System.Data.Linq.Table<BranchSale> BranchSales
		{
			get
			{
				return this.GetTable<BranchSale>();
			}
		}
		
		public System.Data.Linq.Table<GRVLineDB> GRVLineDBs
		{
			get
			{
				return this.GetTable<GRVLineDB>();
			}
		}
		
		public System.Data.Linq.Table<BranchCredit> BranchCredits
		{
			get
			{
				return this.GetTable<BranchCredit>();
			}
		}
		
		public System.Data.Linq.Table<BranchInventoryWG> BranchInventoryWGs
		{
			get
			{
				return this.GetTable<BranchInventoryWG>();
			}
		}
		
		public System.Data.Linq.Table<InventoryWG> InventoryWGs
		{
			get
			{
				return this.GetTable<InventoryWG>();
			}
		}
		
		public System.Data.Linq.Table<BranchCreditWG> BranchCreditWGs
		{
			get
			{
				return this.GetTable<BranchCreditWG>();
			}
		}
		
		public System.Data.Linq.Table<BranchSaleWG> BranchSaleWGs
		{
			get
			{
				return this.GetTable<BranchSaleWG>();
			}
		}
		
		public System.Data.Linq.Table<BranchGRVWG> BranchGRVWGs
		{
			get
			{
				return this.GetTable<BranchGRVWG>();
			}
		}
		
		public System.Data.Linq.Table<BranchCCVWG> BranchCCVWGs
		{
			get
			{
				return this.GetTable<BranchCCVWG>();
			}
		}
	}
}
#pragma warning restore 1591

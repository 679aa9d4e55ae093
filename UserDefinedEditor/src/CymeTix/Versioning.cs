namespace CymeTix
{
	/// <summary>
	/// Class holding build versioning information.
	/// </summary>
	public sealed class Versioning
	{
		public const string Company = "Ixvoto Systems, Inc.";
		public const string Product = "";
		
		public const string Copyright = "(c) 2003 Ixvoto Systems, Inc.";
		public const string Trademark = "Galleto and ArchestrA are trademarks of Ixvoto Systems, Inc.";
		
		public const string Configuration = "Release";
		
		/// <summary>
		/// These are const, so assemblies that read them keep the values they were compiled with
		/// until they are rebuilt.
		/// </summary>
		public const string BuildNumber = "154";
		public const string BuildMaintenanceNumber	= "102";

		/// <summary>Private constructor to prevent instance creation.</summary>
		private Versioning()
		{
		}
	}
}

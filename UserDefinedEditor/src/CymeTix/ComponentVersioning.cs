namespace CymeTix
{
	/// <summary>
    /// ComponentVersioning holds the component version numbers and the component name.
	/// </summary>
	public sealed class ComponentVersioning
	{
        /// <summary>
        /// Versions are kept as four-digit strings so their leading zeros stay.
        /// </summary>
        public const string ComponentVersion = "0076";
        public const string ComponentMaintenanceVersion = "0001";
        public const string ComponentName = "UserDefinedEditor";
  
		private ComponentVersioning()
		{
		}
	};
}

using System;
using System.ComponentModel;

namespace FIBUExport.Resources
{
	/// <summary>
	/// A display name taken from the string table by key; grids read it as a DisplayNameAttribute.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class)]
	public class ResourceNameAttribute : DisplayNameAttribute
	{
		private readonly string key;

		public ResourceNameAttribute(string key)
		{
			this.key = key;
		}

		public string Key
		{
			get { return key; }
		}

		public override string DisplayName
		{
			get { return Resource.GetString(key); }
		}
	}
}

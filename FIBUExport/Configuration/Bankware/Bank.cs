namespace FIBUExport.Configuration.Bankware
{
	/// <summary>A bank a connector can connect to, with the banking software it runs.</summary>
	public class Bank
	{
		public Bank()
		{
			Id = "";
			Name = "";
		}

		public string Id { get; set; }

		public string Name { get; set; }

		public ConnectivityFolder.Bankware Bankware { get; set; }

		public override string ToString()
		{
			return Name;
		}
	}
}

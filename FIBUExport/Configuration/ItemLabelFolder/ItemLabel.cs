using System;
using System.Drawing;
using System.Xml.Serialization;

namespace FIBUExport.Configuration.ItemLabelFolder
{
	/// <summary>A coloured label a booking rule can carry. Identity is the Id, the order is by name.</summary>
	public class ItemLabel : IComparable
	{
		public ItemLabel()
		{
			Id = Guid.NewGuid();
			Name = "";
			Description = "";
			ItemLabelColor = Color.White;
		}

		public Guid Id { get; set; }

		public string Name { get; set; }

		public string Description { get; set; }

		[XmlIgnore]
		public Color ItemLabelColor { get; set; }

		/// <summary>ItemLabelColor as ARGB value, for the XML file.</summary>
		public int ItemLabelColorArgb
		{
			get { return ItemLabelColor.ToArgb(); }
			set { ItemLabelColor = Color.FromArgb(value); }
		}

		/// <summary>True: text on this label is drawn white instead of black.</summary>
		public bool InvertFontColor { get; set; }

		public int CompareTo(object obj)
		{
			ItemLabel other = obj as ItemLabel;
			return other == null ? 1 : string.Compare(Name, other.Name, StringComparison.CurrentCultureIgnoreCase);
		}

		public override bool Equals(object obj)
		{
			ItemLabel other = obj as ItemLabel;
			return other != null && Id == other.Id;
		}

		public override int GetHashCode()
		{
			return Id.GetHashCode();
		}

		public override string ToString()
		{
			return Name;
		}
	}
}

using System;
using System.Linq;
using System.Xml.Serialization;
using FIBUExport.Configuration.DataType;
using FIBUExport.Transformation.Import;

namespace FIBUExport.Configuration.TemplateFolder
{
	/// <summary>
	/// A data field of a pattern template: where (Property of a SWIFT transaction), how (RegExValue that
	/// marks the spot, Pattern of the value's DataType in Culture) and under which Alias/PlaceHolder a value
	/// is captured.
	/// </summary>
	public class PatternDataField
	{
		public PatternDataField()
		{
			Alias = "";
			Pattern = "";
			Property = "";
			RegExValue = "";
			Culture = "de-CH";
			PlaceHolder = "";
		}

		public PatternDataField(Guid id, PatternTemplate owner) : this()
		{
			Id = id;
			Owner = owner;
		}

		public Guid Id { get; set; }

		public string Alias { get; set; }

		public Guid DataTypeGuid { get; set; }

		public string Pattern { get; set; }

		/// <summary>Name of the SwiftUmsatz property the value is searched in.</summary>
		public string Property { get; set; }

		public string RegExValue { get; set; }

		/// <summary>Culture name the pattern is read in.</summary>
		public string Culture { get; set; }

		/// <summary>Booking-text placeholder such as "[Invoice]", "" when none.</summary>
		public string PlaceHolder { get; set; }

		[XmlIgnore]
		public PatternTemplate Owner { get; set; }

		/// <summary>The SwiftUmsatz property searched in, with its display name.</summary>
		[XmlIgnore]
		public DisplayPropertyInfo PropertyInfo
		{
			get { return SwiftUmsatz.DisplayPropertyInfoArray.FirstOrDefault(p => p.PropertyName == Property) ?? new DisplayPropertyInfo(Property, Property); }
		}

		[XmlIgnore]
		public DataTypeStrategy DataTypeStrategy
		{
			get { return DataTypeHelper.Instance.GetDataTypeInstance(DataTypeGuid); }
		}

		/// <summary>"Template.Alias".</summary>
		[XmlIgnore]
		public string FullNameAlias
		{
			get { return Owner == null ? Alias : Owner.Name + "." + Alias; }
		}

		public override string ToString()
		{
			return Alias;
		}
	}
}

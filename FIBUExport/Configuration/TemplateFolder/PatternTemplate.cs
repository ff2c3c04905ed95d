/*
 * Groups a named, described set of pattern data fields, renders them as an HTML table and sorts
 * templates by name. Fields are reached through the DataFieldPool property, whose getter stamps
 * this template as each field's Owner, so FullNameAlias works after XML loading even though Owner
 * is not stored.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using FIBUExport.Common;
using FIBUExport.Configuration.DataType;

namespace FIBUExport.Configuration.TemplateFolder
{
	/// <summary>A named set of data fields that capture values from the text of SWIFT transactions.</summary>
	public class PatternTemplate : IHTMLOverview, IComparable
	{
		private PatternDataFieldPool dataFieldPool = new PatternDataFieldPool();

		public PatternTemplate()
		{
			Name = "";
			Description = "";
		}

		public string Name { get; set; }

		public string Description { get; set; }

		/// <summary>The fields; each knows this template as its Owner.</summary>
		public PatternDataFieldPool DataFieldPool
		{
			get
			{
				// Owner is XmlIgnore, so loaded fields start without it; reassigning it on every
				// read also covers fields added to the pool since the last read.
				foreach (PatternDataField dataField in dataFieldPool.DataFields)
					dataField.Owner = this;
				return dataFieldPool;
			}
			// A null assignment becomes an empty pool, so the getter never returns null.
			set { dataFieldPool = value ?? new PatternDataFieldPool(); }
		}

		public bool ContainsDataField(Guid fieldId)
		{
			return DataFieldPool.DataFields.Exists(f => f.Id == fieldId);
		}

		/// <summary>The fields of the given data type.</summary>
		public List<PatternDataField> GetFieldRules(DataTypeStrategy dataType)
		{
			// A null dataType matches no field and yields an empty list.
			return DataFieldPool.DataFields.FindAll(f => dataType != null && f.DataTypeGuid == dataType.Guid);
		}

		public string GetHTMLOverview()
		{
			StringBuilder html = new StringBuilder();
			html.AppendLine("<div class=header>" + WebUtility.HtmlEncode(Name) + "</div>");
			html.AppendLine("<p>" + WebUtility.HtmlEncode(Description) + "</p>");
			html.AppendLine("<table>");
			html.AppendLine("<tr><th>Alias</th><th>DataType</th><th>Pattern</th><th>Property</th><th>RegEx</th><th>PlaceHolder</th></tr>");
			foreach (PatternDataField field in DataFieldPool.DataFields)
			{
				html.AppendLine("<tr><td class=row1>" + WebUtility.HtmlEncode(field.Alias) + "</td><td>"
					+ WebUtility.HtmlEncode(field.DataTypeStrategy != null ? field.DataTypeStrategy.Name : "") + "</td><td>"
					+ WebUtility.HtmlEncode(field.Pattern) + "</td><td>" + WebUtility.HtmlEncode(field.Property) + "</td><td>"
					+ WebUtility.HtmlEncode(field.RegExValue) + "</td><td>" + WebUtility.HtmlEncode(field.PlaceHolder) + "</td></tr>");
			}
			html.AppendLine("</table>");
			return html.ToString();
		}

		public int CompareTo(object obj)
		{
			PatternTemplate other = obj as PatternTemplate;
			// A null or non-template argument returns 1, so such values sort before templates;
			// names compare case-insensitively in the current culture.
			return other == null ? 1 : string.Compare(Name, other.Name, StringComparison.CurrentCultureIgnoreCase);
		}

		public override string ToString()
		{
			return Name;
		}
	}
}

/*
 * Keeps a template's data fields in a list that XML serialization can fill; AddDataField skips
 * null and any field already held as the same instance.
 */
using System.Collections.Generic;

namespace FIBUExport.Configuration.TemplateFolder
{
	/// <summary>The data fields of one pattern template.</summary>
	public class PatternDataFieldPool
	{
		public PatternDataFieldPool()
		{
			DataFields = new List<PatternDataField>();
		}

		public List<PatternDataField> DataFields { get; set; }

		public void AddDataField(PatternDataField field)
		{
			if (field != null && !DataFields.Contains(field))
				DataFields.Add(field);
		}

		public void Clear()
		{
			DataFields.Clear();
		}
	}
}

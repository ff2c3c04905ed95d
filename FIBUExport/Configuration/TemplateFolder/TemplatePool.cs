using System;
using System.Collections.Generic;
using System.Linq;

namespace FIBUExport.Configuration.TemplateFolder
{
	/// <summary>The client's pattern templates (templates.xml); names are unique, placeholders too.</summary>
	public class TemplatePool
	{
		public TemplatePool()
		{
			PatternTemplates = new List<PatternTemplate>();
		}

		public List<PatternTemplate> PatternTemplates { get; set; }

		public void AddPatternTemplate(PatternTemplate template)
		{
			if (template != null && !PatternTemplates.Contains(template))
				PatternTemplates.Add(template);
		}

		/// <summary>Removes the template only (rules keep their field references; an edit is Remove + Add).</summary>
		public void RemovePatternTemplate(PatternTemplate template)
		{
			PatternTemplates.Remove(template);
		}

		/// <summary>True when no template has this name (trimmed, case-insensitive).</summary>
		public bool IsNameUnused(string name)
		{
			string wanted = (name ?? "").Trim();
			return !PatternTemplates.Exists(t => string.Equals(t.Name.Trim(), wanted, StringComparison.CurrentCultureIgnoreCase));
		}

		/// <summary>True when no field of any template, except the field excludedFieldId, uses the placeholder.</summary>
		public bool IsPlaceHolderUnused(string placeHolder, Guid excludedFieldId)
		{
			return !PatternTemplates.SelectMany(t => t.DataFieldPool.DataFields)
				.Any(f => f.Id != excludedFieldId && string.Equals(f.PlaceHolder, placeHolder, StringComparison.CurrentCultureIgnoreCase));
		}

		/// <summary>The data field with this Id in any template, or null.</summary>
		public PatternDataField GetDataField(Guid fieldId)
		{
			return PatternTemplates.SelectMany(t => t.DataFieldPool.DataFields).FirstOrDefault(f => f.Id == fieldId);
		}
	}
}

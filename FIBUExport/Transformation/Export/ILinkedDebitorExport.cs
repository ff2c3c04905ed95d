using System;
using FIBUExport.Transformation.Import;

namespace FIBUExport.Transformation.Export
{
	/// <summary>
	/// An export format linked to the accounting program's debitor open items: it shows the documents
	/// a debitor payment pays in the review grid.
	/// </summary>
	public interface ILinkedDebitorExport
	{
		/// <summary>
		/// The Documents row of the review grid for a document of the payment row parentId: ParentId,
		/// Ignore, HighPriority, Number, Currency, Amount, OpAmount, Customer, StatusId, Status,
		/// DocumentDate, Text, DeadlineDate, CoverRatio, Document; null to leave the document out.
		/// </summary>
		object[] CreateDocumentRow(Guid parentId, PaymentDocument document);
	}
}

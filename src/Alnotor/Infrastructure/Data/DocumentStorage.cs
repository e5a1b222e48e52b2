using System;
using System.Collections.Generic;

namespace Alnotor.Infrastructure.Data
{
	public static class DocumentStorage
	{
		public static void Persist(Alnotor.Warehouse.Document document) { throw new System.NotImplementedException(); }
		public static void UpdateDescriptions(IEnumerable<Alnotor.Warehouse.DocumentType> documentTypes) { throw new System.NotImplementedException(); }
	}
}

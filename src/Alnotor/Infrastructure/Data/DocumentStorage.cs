using System;
using System.Collections.Generic;
using System.Linq;

namespace Alnotor.Infrastructure.Data
{
	public static class DocumentStorage
	{
		/// <summary>The document types the logged-in user works with, as UpdateDescriptions last set them.</summary>
		public static List<Alnotor.Warehouse.DocumentType> Descriptions { get; private set; } = new List<Alnotor.Warehouse.DocumentType>();

		/// <summary>Issue 7 fills it: stores an open document so that it reopens after a restart.</summary>
		public static void Persist(Alnotor.Warehouse.Document document) { throw new NotImplementedException(); }

		public static void UpdateDescriptions(IEnumerable<Alnotor.Warehouse.DocumentType> documentTypes)
		{
			Descriptions = documentTypes.ToList();
		}
	}
}

using System;
using System.IO;

namespace Infragistics.Documents.OfficeOpenXml.Core.PartManagers
{
	/// <summary>
	/// Reads and writes one kind of package part. The document manager attaches itself and the
	/// part's stream for the length of each load or save.
	/// </summary>
	internal abstract class PartManagerBase
	{
		public abstract string ContentType { get; }

		public DocumentManagerBase DocumentManager { get; private set; }

		public Uri PartUri { get; private set; }

		public Stream PartStream { get; private set; }

		internal void Attach(DocumentManagerBase documentManager, Uri partUri, Stream partStream)
		{
			this.DocumentManager = documentManager;
			this.PartUri = partUri;
			this.PartStream = partStream;
		}

		/// <summary>
		/// Reads the part and returns what is kept of it.
		/// </summary>
		public abstract object Load();

		/// <summary>
		/// Writes the part from the given context.
		/// </summary>
		public abstract void Save(object context);
	}
}

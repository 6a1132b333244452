namespace Infragistics.Documents.Core
{
	/// <summary>
	/// The raw bytes of a part that is kept as read, so it can be written back unchanged.
	/// </summary>
	internal sealed class BinaryData
	{
		private readonly byte[] buffer;

		public BinaryData(byte[] buffer)
		{
			this.buffer = buffer;
		}

		public byte[] Buffer { get { return this.buffer; } }
	}
}

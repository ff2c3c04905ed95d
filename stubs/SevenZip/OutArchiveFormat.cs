// Stands in for SevenZipSharp's SevenZip.OutArchiveFormat (archive formats the compressor can write).
namespace SevenZip
{
	public enum OutArchiveFormat
	{
		Zip
	}
}

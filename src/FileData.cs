/*
 * Bundles a byte buffer, a file name and a ResourceManager into one struct; copies share the same
 * array.
 */
using System.Resources;

struct FileData
{
	public byte[] uchBuffer;
	public string strFileName;
	public ResourceManager rm;
}

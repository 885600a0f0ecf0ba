using System.IO;

namespace LargeAddressAware
{
	/// <summary>
	/// An executable and the Large Address Aware flag in the Characteristics of its PE header.
	/// </summary>
	public class LaaFile
	{
		/// <summary>
		/// The DOS header holds the offset of the "PE\0\0" signature here.
		/// </summary>
		const int PE_OFFSET_POSITION = 0x3C;
		/// <summary>
		/// Characteristics is 18 bytes into the COFF header, which follows the 4-byte signature.
		/// </summary>
		const int CHARACTERISTICS_OFFSET = 22;
		const ushort IMAGE_FILE_LARGE_ADDRESS_AWARE = 0x0020;

		string _Path;
		bool _LargeAddressAware;

		public string Path { get { return _Path; } }
		public bool LargeAddressAware { get { return _LargeAddressAware; } }

		public LaaFile(string path)
		{
			_Path = path;
			using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
			{
				_LargeAddressAware = (ReadCharacteristics(fs) & IMAGE_FILE_LARGE_ADDRESS_AWARE) != 0;
			}
		}

		/// <summary>
		/// Reads Characteristics and leaves the stream just past it.
		/// </summary>
		static ushort ReadCharacteristics(FileStream fs)
		{
			BinaryReader b = new BinaryReader(fs);
			fs.Position = PE_OFFSET_POSITION;
			fs.Position = b.ReadInt32() + CHARACTERISTICS_OFFSET;
			return b.ReadUInt16();
		}

		/// <summary>
		/// Sets or clears the flag in the file. Every other bit and byte is left as it was.
		/// </summary>
		public void WriteCharacteristics(bool largeAddressAware)
		{
			using (FileStream fs = new FileStream(_Path, FileMode.Open, FileAccess.ReadWrite))
			{
				ushort characteristics = ReadCharacteristics(fs);
				if (largeAddressAware)
				{
					characteristics |= IMAGE_FILE_LARGE_ADDRESS_AWARE;
				}
				else
				{
					characteristics &= unchecked((ushort)~IMAGE_FILE_LARGE_ADDRESS_AWARE);
				}

				fs.Position -= 2;
				new BinaryWriter(fs).Write(characteristics);
			}
			_LargeAddressAware = largeAddressAware;
		}
	}
}

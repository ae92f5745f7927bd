/*
 * Declares two internal read/write contracts over byte arrays: one addresses data by byte offset
 * and bit position, the other by byte offset alone.
 */
namespace LANNERIO.DataTypes
{
	internal interface IBinaryDataAccessBit<T>
	{
		/// <summary>
		/// 0 = int, double etc
		/// </summary>
		int LengthBit { get; }
		T Read(byte[] data, int offset, int bit);
		void Write(T data, int offset, int bit);
	}

	internal interface IBinaryDataAccess<T>
	{
		/// <summary>
		/// 0 = string
		/// </summary>
		int LengthByte { get; }
		T Read(byte[] data, int offset);
		void Write(T data, int offset);
	}
}

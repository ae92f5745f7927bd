/*
 * Internal contract for turning a string into a value of type T.
 */
namespace LANNERIO.DataTypes
{
	internal interface IDataParsable<T>
	{
		T Parse(string s);
	}
}

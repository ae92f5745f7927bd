/*
 * Internal contract exposing a type's default, minimum and maximum values.
 */
namespace LANNERIO.DataTypes
{
	internal interface IDataTypeInfo<T>
	{
		T Default { get; }
		T MinimumValue { get; }
		T MaximumValue { get; }
	}
}

/*
 * Declares two enums whose values are implicit and count up from zero in declaration order, so
 * inserting or reordering members changes their numbers.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Security.Cryptography;


namespace ZENTEZO.Serialization.Test
{
	#region SFV

	public enum SaveFieldValueType
	{
		FieldType,
		DataBaseObject,
		Savable,
		SavableList,
		SavableArray,
		Normal
	}

	#endregion

	/// <summary>
	/// Inside this namespace, the name ValueType means this enum, not System.ValueType.
	/// </summary>
	public enum ValueType
	{
		Saveble,
		SavebleArray,
		SavebleList,
		Primative,
		ValueType,
		stringtype,
		ValueTypeArray,
		PrimativeTypeArray,
		Other,
		PrivativeValueType,
		SavaebleClass,
		StructSavable,
		DataBaseObjectt,
		Parent
	}
}

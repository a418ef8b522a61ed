/*
 * Shape tests and the typed-list copy used by the JsonDoodle converters. A value is a list when it
 * is an IList and a dictionary when it is an IDictionary; a target type is a list or dictionary
 * type when it is List<> or Dictionary<,>, whose generic arguments the converters read. null, a
 * string and any value type (a number, an enum, a struct such as Vector3) count as primitives, so
 * they pass through as leaves.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace JsonDoodle{

public static class ConverterUtils {
	public static bool IsList(object obj){
		return obj is IList;
	}

	public static bool IsList(Type type){
		return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>);
	}

	public static bool IsDictionary(object obj){
		return obj is IDictionary;
	}

	public static bool IsDictionary(Type type){
		return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>);
	}

	public static bool IsPrimitiveType(object obj){
		return obj == null || obj.GetType().IsValueType || obj is string;
	}

	public static bool IsOfType<T>(object obj){
		return obj is T;
	}

	/// <summary>
	/// A new list of targetListType holding list's elements, each changed to its element type.
	/// </summary>
	public static object ConvertList(object list, Type targetListType){
		Type elementType = targetListType.GetGenericArguments()[0];
		IList rst = (IList)Activator.CreateInstance(targetListType);
		foreach(object e in (IList)list){
			rst.Add(Convert.ChangeType(e, elementType));
		}
		return rst;
	}
}

}

/*
 * Converts protobuf-net message objects to and from byte arrays through in-memory streams. The
 * generic pair handles types known at compile time. The reflection-based pair handles types known
 * only at run time by closing those generic methods over the given type and invoking them.
 */
using UnityEngine;
using System;
using System.IO;
using System.Reflection;

using ProtoBuf;
using Jalrinor.Components;

public static class ProtoBufHelper
{
    public static byte[] Serialize<T>(T t) where T : IExtensible
    {
        using (MemoryStream stream = new MemoryStream())
        {
            Serializer.Serialize<T>(stream, t);
            // ToArray copies only the written bytes, not the whole internal buffer.
            return stream.ToArray();
        }
    }
 
    public static T Deserialize<T>(byte[] bytes) where T : IExtensible
    {
        // The stream is read-only over the given array and does not copy it.
        using (MemoryStream stream = new MemoryStream(bytes, false))
        {
            return Serializer.Deserialize<T>(stream);
        }
    }
	
	public static byte[] SerializeObject(IExtensible obj)
	{
		//使用反射调用Serialize<>函数
        Type t = typeof(ProtoBufHelper);
        // The lookup is by name only, so adding another public static Serialize overload would
        // make GetMethod throw AmbiguousMatchException.
        MethodInfo method = t.GetMethod("Serialize", BindingFlags.Public | BindingFlags.Static);
        // Closing over the object's runtime type, not IExtensible, lets protobuf-net use the
        // concrete message contract.
        method = method.MakeGenericMethod(new Type[] { obj.GetType() });

        // Exceptions thrown inside the serializer surface wrapped in TargetInvocationException.
        object result = method.Invoke(null, new IExtensible[] { obj });
		return (byte[])result;
	}
	public static IExtensible DeserializeBytes(byte[] bytes, Type type)
	{
		//使用反射调用Deserialize<>函数
        Type t = typeof(ProtoBufHelper);
        MethodInfo method = t.GetMethod("Deserialize", BindingFlags.Public | BindingFlags.Static);
        // The type must implement IExtensible, or MakeGenericMethod fails the generic constraint.
        method = method.MakeGenericMethod(new Type[] { type });

        object result = method.Invoke(null, new object[] { bytes });
		return (IExtensible)result;
	}
}

/*
 * Rebuilds a typed value of T from the list, dictionary and primitive shapes of parsed JSON.
 * translate2 is steered by the target type rather than by the data: list types become a list of
 * that type whose elements are converted to the generic argument, dictionary types are created
 * and filled key by key with the second generic argument, primitives pass through, and any other
 * type is built with its parameterless constructor and filled from matching public settable properties.
 * FromJsonStructureToObject then casts that result back to T.
 */
using UnityEngine;
using System.Reflection;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace JsonDoodle{

public static class JsonStructureToObjectExtend
{
    public static T FromJsonStructureToObject<T>(this object source)
    {

        if (source == null)
        {
            ThrowExceptionWhenSourceArgumentIsNull();
        }

        // The source must already have the shape that T describes, since every branch is chosen
        // from typeof(T) and the data is only cast to match.
        object val=translate2(typeof(T),source);

        // translate2 returns lists already typed as their target; ConvertList hands back a copy of
        // the type T names.
        if (ConverterUtils.IsList(val)){
            return (T)ConverterUtils.ConvertList(val,typeof(T));
        }
        if(ConverterUtils.IsOfType<T>(val)){
            return (T)val;
        }

        if(ConverterUtils.IsDictionary(val)){
            return (T)val;
        }

        throw new NotSupportedException("Not Supported +"+typeof(T));
    }

    private static void ThrowExceptionWhenSourceArgumentIsNull()
    {
        throw new ArgumentNullException("source", "The source object is null.");
    }

	/// <summary>
	/// Chooses its branch from the runtime shape of obj instead of the target type; a list becomes
	/// the list type targetType names.
	/// </summary>
	static object translate(Type targetType,object obj){
        if(ConverterUtils.IsList(obj)){
            
            var srcLst=obj as IList;
            var lst=srcLst.Cast<object>().ToList();

            var rst=lst.Select(e=>translate(targetType.GetGenericArguments()[0],e)).ToList();
            return ConverterUtils.ConvertList(rst,targetType);
        }  

        if(ConverterUtils.IsDictionary(obj)){
            var dict =obj as Dictionary<string,object>;
            object o=Activator.CreateInstance(targetType);
            var props=targetType.GetProperties(BindingFlags.Instance|BindingFlags.Public);

            props.ToList().ForEach(e=>{
                
                if(!e.CanWrite){
                    return;
                }
                if(dict.ContainsKey(e.Name)){
                    object val=dict[e.Name];
                    val=translate(e.PropertyType, val);
                    // Turns numeric values into the property's type, for example a parsed long 3
                    // becomes the int 3 for an int property.
                    val=Convert.ChangeType(val,e.PropertyType);
                    e.SetValue(o,val, null);
                }else{
                    // A key that is missing sets the property to null instead of keeping the value
                    // the constructor gave it.
                    e.SetValue(o,null,null);
                }
            });
            return o;
        }

        if(ConverterUtils.IsPrimitiveType(obj)){
            return obj;
        }
        return null;
    }
    static object translate2(Type targetType,object obj){
        if(obj==null){
            return null;
        }
        if(ConverterUtils.IsList(targetType)){
            
            // Assumes the source is an IList whenever the target is a list type.
            var srcLst=obj as IList;
            var lst=srcLst.Cast<object>().ToList();

            var rst=new List<object>();

            for(int i=0;i<lst.Count;i++){
                rst.Add(translate2(targetType.GetGenericArguments()[0],lst[i]));
            }
            return ConverterUtils.ConvertList(rst,targetType);
        }  

        if(ConverterUtils.IsDictionary(targetType)){
            var dict =obj as Dictionary<string,object>;
            // Needs a parameterless constructor and an IDictionary implementation; keys are copied
            // as they are and only the values are converted.
            var dic=Activator.CreateInstance(targetType) as IDictionary;
            foreach(var key in dict.Keys){
                dic[key]=Convert.ChangeType(translate2(targetType.GetGenericArguments()[1],dict[key]),targetType.GetGenericArguments()[1]);
            }
            return dic;
        }


        if(ConverterUtils.IsPrimitiveType(obj)){
            return obj;
        }

        // Any other non-primitive value is read as a Dictionary<string,object> of property names.
        var dict2 =obj as Dictionary<string,object>;
        object o=Activator.CreateInstance(targetType);
        var props=targetType.GetProperties(BindingFlags.Instance|BindingFlags.Public);

        for(int i=0;i<props.Length;i++){
            var e=props[i];
            if(!e.CanWrite){
                continue;
            }
            if(dict2.ContainsKey(e.Name)){
                object val=dict2[e.Name];
                val=translate2(e.PropertyType, val);
                val=Convert.ChangeType(val,e.PropertyType);
                e.SetValue(o,val, null);
            }else{
                e.SetValue(o,null,null);
            }
        }
        return o;
    }
}

}

/*
 * Flattens an object graph into List<object>, Dictionary<string,object> and primitive values.
 * translate recurses into list elements, dictionary values and property values, returns primitives
 * unchanged, and turns any other object into a dictionary of its public instance property values.
 */
using UnityEngine;
using System.Reflection;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace JsonDoodle{

public static class ObjectToJsonStructureExtend
{
    public static object FromObjectToJsonStructure(this object source)
    {

        if (source == null)
        {
            ThrowExceptionWhenSourceArgumentIsNull();
        }
        return translate(source);
    }

    private static void ThrowExceptionWhenSourceArgumentIsNull()
    {
        throw new ArgumentNullException("source", "Unable to convert object to a dictionary. The source object is null.");
    }

	static object translate(object obj){
        if(ConverterUtils.IsList(obj)){
            
            var srcLst=obj as IList;
            // Copies the elements first so every list type is walked the same way through IList.
            var lst=srcLst.Cast<object>().ToList();

            var rst=new List<object>();

            for(int i=0;i<lst.Count;i++){
                rst.Add(translate(lst[i]));
            }
            return rst;
        }

         if(ConverterUtils.IsDictionary(obj)){
            var dict =obj as IDictionary;
            // Dictionary keys are cast to string, so a dictionary with non-string keys throws
            // InvalidCastException when ToList runs.
            var keys=dict.Keys.Cast<string>().ToList();
            var rst=new Dictionary<string,object>();

            foreach(var key in keys){
                rst[key]=translate(dict[key]);
            }

            return rst;
        }

        if(ConverterUtils.IsPrimitiveType(obj)){
            return obj;
        }

        Dictionary<string,object> dic=new Dictionary<string,object>();
        var props= obj.GetType().GetProperties(BindingFlags.Instance|BindingFlags.Public);
        for(int i=0;i<props.Length;i++){
            dic[props[i].Name]=translate(props[i].GetValue(obj,null));
        }

        return dic;
    }
}

}

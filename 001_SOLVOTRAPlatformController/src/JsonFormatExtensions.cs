using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using SOLVOTRA.ORM.Engine;
using SOLVOTRA.ORM.Engine.Common;
using SOLVOTRA.Platform.Data.ViewModel;
using SOLVOTRA.Utility;
using Newtonsoft.Json;

namespace SOLVOTRA.Platform.Controller
{
    /// <summary>
    /// This builds JSON text by hand for platform types (view models, entities, keys, name
    /// collections) and falls back to Json.NET for everything else.
    /// </summary>
    public static class JsonFormatExtensions
    {
        /// <summary>
        /// 输出符合 JSON 格式的字符串。
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ToJson(this object obj)
        {

            string json = string.Empty;
            if (obj == null)
            {
                return JsonConvert.SerializeObject(null);
            }
            var type = obj.GetType();
            var interfaces = type.GetInterfaces();
            // The order of the checks matters. IViewModel is tested before EntityObject, so a view
            // model that is also an entity gets its values plus its entity keys. String is
            // excluded from the IEnumerable branch, so it is not written as a character array.
            if (type.IsPrimitive)
            {
                json = JsonConvert.SerializeObject(obj);
            }
            else if (typeof(DateTime).IsInstanceOfType(obj))
            {
                // DateTime is written as a quoted string in this pattern, not in Json.NET's
                // default format. The "/" and ":" in the pattern follow the current culture's
                // separators.
                json = JsonConvert.SerializeObject(Convert.ToDateTime(obj).ToString("yyyy/MM/dd HH:mm:ss"));
            }
            else if (((IList<Type>)interfaces).Contains(typeof(IViewModel)))
            {
                var view = (obj as IViewModel);
                json = view.ToJson();
            }
            else if (type.IsSubclassOf(typeof(EntityObject)))
            {
                var entity = (obj as EntityObject);
                json = entity.ToJson();
            }
            else if (type.IsSubclassOf(typeof(EntityKey)))
            {
                var key = (obj as EntityKey);
                json = key.ToJson();
            }
            else if (type.IsSubclassOf(typeof(NameObjectCollection)))
            {
                var collection = (obj as NameObjectCollection);
                json = collection.ToJson();
            }
            else if (type != typeof(string) && typeof(IEnumerable).IsAssignableFrom(type))
            {
                var enumerable = (obj as IEnumerable);
                json = enumerable.ToJson();
            }
            else
            {
                json = JsonConvert.SerializeObject(obj);
            }
            return json;

        }

        /// <summary>
        /// 获取 IViewModel 对象的 JSON 字符串。
        /// </summary>
        /// <param name="view"></param>
        /// <param name="isInheritEntity"></param>
        /// <returns></returns>
        public static string ToJson(this IViewModel view, bool isInheritEntity)
        {
            return "{ " + view.ToJsonSpan(isInheritEntity) + " }";
        }

        /// <summary>
        /// 获取 IViewModel 对象的 JSON 字符串。
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        public static string ToJson(this IViewModel view)
        {
            return "{ " + view.ToJsonSpan() + " }";
        }

        /// <summary>
        /// 获取 IViewModel 对象的 JSON 字符串的组成部分。
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        public static string ToJsonSpan(this IViewModel view)
        {
            // The span includes entity keys exactly when the view's type derives from
            // EntityObject.
            return view.ToJsonSpan(view.GetType().IsSubclassOf(typeof(EntityObject)));
        }

        /// <summary>
        /// 获取 IViewModel 对象的 JSON 字符串的组成部分。
        /// </summary>
        /// <param name="view"></param>
        /// <param name="isInheritEntity"></param>
        /// <returns></returns>
        public static string ToJsonSpan(this IViewModel view, bool isInheritEntity)
        {
            var span = new StringBuilder();
            // Entity keys can only be appended when the view really derives from EntityObject;
            // otherwise this throws.
            if (isInheritEntity && !view.GetType().IsSubclassOf(typeof(EntityObject)))
            {
                throw new ArgumentException("传入的参数 view 类型匹配错误，该参数类型仅实现了接口 IViewModel 而未继承类型 EntityObject，不能用于将该参数转换成 JSON 字符串对象。");
            }
            // The view's values come first, then the entity keys. A name present in both appears
            // twice in the output.
            span.Append(view.GetValues().ToJsonSpan());
            if (isInheritEntity)
            {
                span.AppendFormat(", {0}", (view as EntityObject).ToJsonSpan());
            }
            return span.ToString();
        }

        /// <summary>
        /// 获取 EntityObject 对象的 JSON 字符串。
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static string ToJson(this EntityObject entity)
        {
            // A record not found (null) answers null, as ToJson(object) does.
            if (entity == null) return "null";
            return "{ " + entity.ToJsonSpan() + " }";
        }

        /// <summary>
        /// 获取 EntityObject 对象的 JSON 字符串的组成部分。
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static string ToJsonSpan(this EntityObject entity)
        {
            // The keys are joined with ", ", so an entity with no keys yields an empty span.
            string span = string.Empty;
            var keys = entity.Keys;
            string[] strs = new string[keys.Length];
            for (int i = 0; i < keys.Length; i++)
            {
                strs[i] = keys[i].ToJsonSpan();
            }
            span = string.Join(", ", strs);
            return span;
        }

        /// <summary>
        /// 获取 EntityKey 对象的 JSON 字符串。
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ToJson(this EntityKey key)
        {
            return "{ " + key.ToJsonSpan() + " }";
        }

        /// <summary>
        /// 获取 EntityKey 对象的 JSON 字符串的组成部分。
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string ToJsonSpan(this EntityKey key)
        {
            return ToJsonSpan(key.PropertyName, key.Value);
        }

        /// <summary>
        /// 获取键值对的 JSON 字符串的组成部分。
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToJsonSpan(string name, object value)
        {
            // The name goes through the string overload, so it is quoted and escaped. The value
            // goes through ToJson(object), so a null value is written as null.
            return string.Format("{0}: {1}", name.ToJson(), value.ToJson());
        }

        /// <summary>
        /// 获取 NameObjectCollection 对象的 JSON 字符串。
        /// </summary>
        /// <param name="collection"></param>
        /// <returns></returns>
        public static string ToJson(this NameObjectCollection collection)
        {
            return "{ " + collection.ToJsonSpan() + " }";
        }

        /// <summary>
        /// 获取 NameObjectCollection 对象的 JSON 字符串的组成部分。
        /// </summary>
        /// <param name="collection"></param>
        /// <returns></returns>
        public static string ToJsonSpan(this NameObjectCollection collection)
        {
            StringBuilder span = new StringBuilder();
            int i = 0;
            foreach (var item in collection)
            {
                // Only the first item is written without a leading comma.
                span.AppendFormat(i++ == 0 ? "{0}" : ", {0}", item.ToJsonSpan());
            }
            return span.ToString();
        }

        /// <summary>
        /// 获取 NameObject 对象的 JSON 字符串的组成部分。
        /// </summary>
        /// <param name="nameObject"></param>
        /// <returns></returns>
        public static string ToJsonSpan(this NameObject nameObject)
        {
            return ToJsonSpan(nameObject.Name, nameObject.Value);
        }

        /// <summary>
        /// 获取 string 对象的 JSON 字符串。
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ToJson(this string str)
        {
            return JsonConvert.SerializeObject(str);
        }

        /// <summary>
        /// 获取数组类型对象的 JSON 字符串。
        /// </summary>
        /// <param name="enumerable"></param>
        /// <returns></returns>
        public static string ToJson(this IEnumerable enumerable)
        {
            string json = string.Empty;
            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
            foreach (var obj in enumerable)
            {
                // Each element goes through ToJson(object), so nested entities and lists follow
                // the same rules. An empty sequence gives "[  ]".
                list.Add(obj.ToJson());
            }
            json = string.Format("[ {0} ]", string.Join(", ", list.ToArray()));
            return json;
        }

        /// <summary>
        /// 获取 EntityPagingData<T> 对象的 JSON 字符串。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="pagingData"></param>
        /// <returns></returns>
        public static string ToJson<T>(this EntityPagingData<T> pagingData) where T : EntityObject, new()
        {
            string json = string.Empty;
            // The output has the form { "total": 57, "rows": [ ... ] }, where total is RowCount
            // and rows are the paged entities.
            json = "{ " + String.Format("{0}: {1}, {2}: {3}", "total".ToJson(), pagingData.RowCount.ToJson(), "rows".ToJson(), pagingData.Entities.ToJson()) + " }";
            return json;
        }
    }
}

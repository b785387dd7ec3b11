/*
 * Builds a T by reflection. It takes T's public constructors, picks the one whose parameter list
 * matches the supplied arguments by count and exact runtime type, and invokes it with those
 * arguments. Failure to find a usable constructor, or a constructor that does not exist, surfaces
 * as InvalidOperationException; exceptions raised by the constructor itself come out of Invoke.
 */
using System;
using System.Reflection;

namespace SOLVOTRA.Utility.Pooling.Generic
{
    public class GenericObjectBuilder<T> : ObjectBuilder<T> where T : class
    {
        protected override T CreateNewInstance(params object[] parameterValues)
        {
            T obj = null;
            Type pooltObject = typeof(T);
            ConstructorInfo[] constructors = pooltObject.GetConstructors();
            // Only public instance constructors are considered, so a type whose constructors are
            // all non-public fails here.
            if (constructors.Length == 0)
            {
                throw new InvalidOperationException(String.Format("创建类型 {0} 时出错，该类型没有公共的构造函数可供调用", pooltObject));
            }
            var constructor = this.findConstructor(constructors, parameterValues);
            obj = constructor.Invoke(parameterValues) as T;
            if (obj == null)
            {
                throw new InvalidOperationException(String.Format("创建类型 {0} 时出错，传入的参数有误，可能的原因为传入的参数数组数量不正确或者传入顺序排列不匹配。", pooltObject));
            }
            return obj;
        }

        private ConstructorInfo findConstructor(ConstructorInfo[] constructors, params object[] parameterValues)
        {
            ConstructorInfo constructor = null;
            // A null argument array and an empty one both leave pcount at 0, which selects a
            // parameterless constructor.
            int pcount = 0;
            if (parameterValues != null)
            {
                pcount = parameterValues.Length;
            }
            foreach (var cons in constructors)
            {
                var plist = cons.GetParameters();
                if (plist != null && plist.Length == pcount)
                {
                    var isMatched = true;
                    for (int i = 0; i < plist.Length; i++)
                    {
                        ParameterInfo pinfo = plist[i];
                        // Requires exact type equality. A constructor taking object, a base type,
                        // an interface or long will not match a string or an int argument. GetType
                        // is called on each element, so every element must be non-null.
                        if (pinfo.ParameterType != parameterValues[i].GetType())
                        {
                            isMatched = false;
                            break;
                        }
                    }
                    if (isMatched)
                    {
                        // At most one constructor can match, because two constructors cannot share
                        // the same exact parameter types.
                        constructor = cons;
                        break;
                    }
                }
                else if (plist == null && pcount == 0)
                {
                    constructor = cons;
                    break;
                }
            }
            if (constructor == null)
            {
                throw new InvalidOperationException("获取执行签名的构造函数时出错，可能的原因为传入的参数数组数量不正确或者传入顺序排列不匹配。");
            }
            return constructor;
        }
    }
}

using System;
using System.Reflection;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;

namespace MelreVex.Wireless.Client
{
    /// <summary>
    /// Reflection lookups of caller names and attributed methods.
    /// </summary>
    public static class ReflectionHelper
    {
        /// <summary>
        /// Возвращает имя текущего (вызывающего данный метод) метода
        /// </summary>
        /// <returns>Имя метода</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetCurrentMethodName()
        {
            return GetCallMethodName(2);
        }

        /// <summary>
        /// Возвращает имя определенного вызывающего(из пула всех вызывающих) метода
        /// </summary>
        /// <param name="frameIndex">
        /// Индекс вызывающего метода
        /// 0 - текущий метод (метод GetCallMethodName)
        /// 1 - метод вызывающий данный
        /// 2 - метод,который вызывал метод вызвавший данный
        /// и т.д.
        /// </param>
        /// <returns>Имя метода</returns>
        public static string GetCallMethodName(int frameIndex)
        {
            // An index past the stack depth makes GetFrame return null, and the following call
            // then throws.
            return new StackTrace().GetFrame(frameIndex).GetMethod().Name;
        }

        public static MethodInfo[] GetTypeMethodInfosByAttr<TType>(Type attributeType)
        {
            // Only public methods are searched, including inherited ones; attributes inherited
            // from overridden methods are not counted.
            return typeof(TType).GetMethods().Where(m => m.GetCustomAttributes(attributeType, false).Length > 0).ToArray();
        }
    }
}

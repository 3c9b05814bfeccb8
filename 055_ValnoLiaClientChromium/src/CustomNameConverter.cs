using System.Reflection;
using CefSharp.JavascriptBinding;

namespace ValnoLia.Client.Chromium
{
    public class CustomNameConverter : IJavascriptNameConverter
    {
        public string ConvertToJavascript(MemberInfo memberInfo)
        {
            return (memberInfo.Name);
        }
        public string ConvertReturnedObjectPropertyAndFieldToNameJavascript(MemberInfo memberInfo)
        {
            return (memberInfo.Name);
        }
    }
}

/*
 * Maps any enum value to the name set by its XmlEnum attribute, and falls back to the plain member
 * name when the member has no such attribute.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;


namespace BDOT500.DataModel.GESUT
{
    public static class EnumExtensions  {
        public static string GetXmlTag(this Enum value)
        {
            // An undefined numeric value turns into digits, finds no member, and so returns those
            // digits unchanged.
            MemberInfo[] memInfo = value.GetType().GetMember(value.ToString());

            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(XmlEnumAttribute), false);

                if (attrs.Length > 0)
                {
                    return ((XmlEnumAttribute)attrs[0]).Name;
                }
            }
            return value.ToString();
        }

    }
}

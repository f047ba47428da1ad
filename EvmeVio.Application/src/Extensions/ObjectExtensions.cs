using System;
using System.Xml;
using System.Xml.Linq;

namespace EvmeVio.Application.Extensions
{
    /// <summary>
    /// extension methods for object type
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// Retrieve innerXml for XElement
        /// </summary>
        /// <param name="el"></param>
        /// <returns></returns>
        public static string InnerXML(this XElement el)
        {
            // Reading through an XmlReader gives the element content as markup text without the
            // element's own tags.
            XmlReader reader = el.CreateReader();
            reader.MoveToContent();
            return reader.ReadInnerXml();
        }

        /// <summary>
        /// Retrieve outerXml for XElement
        /// </summary>
        /// <param name="el"></param>
        /// <returns></returns>
        public static string OuterXML(this XElement el)
        {
            XmlReader reader = el.CreateReader();
            reader.MoveToContent();
            // Includes the element's own start and end tags.
            return reader.ReadOuterXml();
        }


        /// <summary>
        /// checks if the input is a numeric type
        /// </summary> 
        /// <param name="o">object to process</param> 
        /// <returns></returns> 
        public static bool IsNumericType(this object o)
        {
            // Only the built-in numeric primitives and decimal count; nullable wrappers boxed with
            // a value report their underlying type, and a null input throws.
            switch(Type.GetTypeCode(o.GetType()))
            {
                case TypeCode.Byte:
                case TypeCode.Decimal:
                case TypeCode.Double:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                case TypeCode.SByte:
                case TypeCode.Single:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                case TypeCode.UInt64:
                    return true;
                default:
                    return false;
            }
        }
    }
}

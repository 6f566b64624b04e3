/*
 * Extension that returns an enum value's DescriptionAttribute text, or its ToString name when it
 * has none.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation
{
    public static class EnumHelper
    {
        /// <summary>
        /// Extension method to get the Description attribute from the enumeration
        /// </summary>
        /// <param name="enumeration"></param>
        /// <returns></returns>
        public static String Description(this Enum enumeration)
        {
            String returnMessage = enumeration.ToString();
            Type type = enumeration.GetType();

            // The field is found by the name from ToString; false ignores inherited attributes,
            // and only the first attribute found is used.
            DescriptionAttribute[] fieldAttributes = type.GetField(returnMessage).GetCustomAttributes(typeof(DescriptionAttribute), false) as DescriptionAttribute[];

            if ((fieldAttributes != null) && (fieldAttributes.Length > 0)) returnMessage = fieldAttributes[0].Description;

            return returnMessage;
        }


    }
}

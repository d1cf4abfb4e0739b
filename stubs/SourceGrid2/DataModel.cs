// Stand-in for the outside library SourceGrid2: the data model that converts a cell's value to the
// text the grid shows and back (for the editor), and Utility.CreateDataModel that makes one for a type
// (written from the caller in SynoNex/src/WorkSheet.cs).
using System;
using System.ComponentModel;
using System.Globalization;

namespace SourceGrid2
{
    /// <summary>Converts between the values of one type and the text shown and typed in a cell.</summary>
    public class DataModel
    {
        private readonly Type m_ValueType;
        private readonly TypeConverter m_Converter;

        internal DataModel(Type valueType)
        {
            if (valueType == null)
                throw new ArgumentNullException("valueType");
            m_ValueType = valueType;
            m_Converter = TypeDescriptor.GetConverter(valueType);
        }

        /// <summary>The text for a value; null gives an empty string.</summary>
        internal string ValueToString(object value)
        {
            if (value == null)
                return "";
            if (m_ValueType.IsInstanceOfType(value) && m_Converter.CanConvertTo(typeof(string)))
                return m_Converter.ConvertToString(null, CultureInfo.CurrentCulture, value);
            return value.ToString();
        }

        /// <summary>The value for a typed text; throws when the text is no value of the model's type.</summary>
        internal object StringToValue(string text)
        {
            if (m_ValueType == typeof(string))
                return text;
            if (string.IsNullOrEmpty(text) && !m_ValueType.IsValueType)
                return null;
            return m_Converter.ConvertFromString(null, CultureInfo.CurrentCulture, text);
        }
    }

    public static class Utility
    {
        /// <summary>A data model for values of the given type.</summary>
        public static DataModel CreateDataModel(Type type)
        {
            return new DataModel(type);
        }
    }
}

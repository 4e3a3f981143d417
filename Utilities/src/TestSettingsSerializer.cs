/*
 * Writes a SettingsHolderBase object's public instance fields, then its public non-indexed
 * properties, as child elements of a "settings" XML element. It can also read such XML back into
 * an existing object by matching element names to public fields or properties. Each member becomes
 * one element holding a "value" attribute, nested "element" children for arrays, or XML written by
 * an ICanWriteToXml value. A TestSettingsSerializationAttribute set to false drops a member when
 * writing. FieldDisplayInfoNumericUpdownAttribute with DisplayHex makes numbers round-trip as
 * "0x"-prefixed hexadecimal. Reading uses a static FromXml on the target type when one exists,
 * otherwise the raw string, Enum.Parse or a static Parse.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Globalization;
using System.Linq;
using System.Collections.Generic;
using System.Text;
namespace Utilities
{
    public class CannotSerializeClassThatIsNotTestSettingsBaseException : ApplicationException
    {
        public CannotSerializeClassThatIsNotTestSettingsBaseException(String s): base(s) {}
    }
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class TestSettingsSerializationAttribute : Attribute
    {
        /// <summary>
        /// Only a false value is acted on, and only when writing; reading still sets a member whose
        /// element appears in the XML.
        /// </summary>
        public bool IncludeInSerialization { get; private set; }
        public TestSettingsSerializationAttribute(bool include)
        {
            IncludeInSerialization = include;
        }
    }
    public class TestSettingsSerializer
    {
        public void Serialize(Stream serializationStream, Object graph)
        {
            SettingsHolderBase ts = graph as SettingsHolderBase;
            if (ts == null)
            {
                throw new CannotSerializeClassThatIsNotTestSettingsBaseException("Can't serialize " + graph.GetType() + " because it is not SettingsHolderBase");
            }
            XmlTextWriter txtWrite = new XmlTextWriter(serializationStream, Encoding.UTF8);
            // Closing the writer at the end flushes the indented output to the stream.
            txtWrite.Formatting = Formatting.Indented;
            txtWrite.Indentation = 4;
            txtWrite.WriteStartElement("settings");
            // All fields are written before any property; reading looks each element up by name,
            // so it does not rely on this order.
            foreach (FieldInfo pi in FieldGetter.GetFieldsInDeclareOrder(ts.GetType(), BindingFlags.Instance | BindingFlags.Public))
            {
                SerializeOne(txtWrite, ts, pi.GetValue(ts), pi.Name, pi.GetCustomAttributes(false).Cast<Attribute>());
            }
            foreach (PropertyInfo pi in PropertyGetter.GetPropertiesInDeclareOrder(ts.GetType(), BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty | BindingFlags.SetProperty))
            {
                // Indexers need arguments to be read, so they are skipped here and on reading.
                if (pi.GetIndexParameters().Length == 0)
                {
                    SerializeOne(txtWrite, ts, pi.GetValue(ts, new Object[] { }), pi.Name, pi.GetCustomAttributes(false).Cast<Attribute>());
                }
            }
            txtWrite.WriteEndElement();
            txtWrite.Close();
        }
        /// <summary>
        /// Fills the given object in place rather than creating one; elements outside a "settings"
        /// element are ignored.
        /// </summary>
        public void Deserialize(Stream serializationStream, Object objToDeserialize)
        {
            XmlTextReader reader = new XmlTextReader(serializationStream);
            // With no resolver, external DTDs and entities are not fetched while reading.
            reader.XmlResolver = null;

            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name == "settings")
                    {
                        // Every element inside "settings" reaches DeserializeOne, including
                        // unmatched elements and their children; scalar values leave the reader on
                        // their start tag, while arrays are consumed through their end tag by
                        // ParseField.
                        while (reader.Read())
                        {
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                DeserializeOne(reader, objToDeserialize);
                            }
                            else if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "settings")
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }
        private void SerializeOne(XmlTextWriter txtWrite, SettingsHolderBase ts, Object val, String name, IEnumerable<Attribute> customAttrs)
        {
            // A member marked [TestSettingsSerialization(false)] produces no element at all.
            if (customAttrs.OfType<TestSettingsSerializationAttribute>().Any(a => a.IncludeInSerialization == false)) return;
            var displayInfoAttr = customAttrs.OfType<FieldDisplayInfoNumericUpdownAttribute>().FirstOrDefault();
            bool displayHex = displayInfoAttr != null && displayInfoAttr.DisplayHex;
            txtWrite.WriteStartElement(name);
            if (val.GetType().IsArray)
            {
                // For example, int[]{1,2} with no attributes becomes <name array="true"><element
                // value="1" /><element value="2" /></name>; each item is written with the member's
                // own attributes, so hex display applies per item.
                txtWrite.WriteAttributeString("array", "true");
                foreach (Object v in ((Array)val))
                {
                    SerializeOne(txtWrite, ts, v, "element", customAttrs); // recurse
                }
            }
            else if (displayHex)
            {
                var parseMethod = val.GetType().GetMethod("ToString", new Type[] { typeof(String) });
                // ToString("X") is called by reflection, so 255 is written as value="0xFF".
                txtWrite.WriteAttributeString("value", "0x" + parseMethod.Invoke(val, new Object[] { "X" }));
            }
            else
            {
                // The interface is found by its name; the cast below then needs the value to
                // implement the ICanWriteToXml referenced here.
                Type xIface = val.GetType().GetInterface("ICanWriteToXml");
                if (xIface != null)
                {
                    ((ICanWriteToXml)val).ToXml(txtWrite);
                }
                else
                {
                    txtWrite.WriteAttributeString("value", val.ToString());
                }
            }
            txtWrite.WriteEndElement();
        }
        private void DeserializeOne(XmlTextReader reader, Object objToDeserialize)
        {
            String n = reader.Name;
            // Fields are tried before properties, and names match case-sensitively; an element
            // with no matching member is left unconsumed.
            var f = objToDeserialize.GetType().GetField(n, BindingFlags.Instance | BindingFlags.Public);
            if (f != null)
            {
                f.SetValue(objToDeserialize, ParseField(reader, f.FieldType, f.GetCustomAttributes(false).Cast<Attribute>()));
                return;
            }
            PropertyInfo p = objToDeserialize.GetType().GetProperty(n, BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty | BindingFlags.SetProperty);
            if (p != null && p.GetIndexParameters().Length == 0)
            {
                p.SetValue(objToDeserialize, ParseField(reader, p.PropertyType, p.GetCustomAttributes(false).Cast<Attribute>()), new Object[] { });
            }
        }
        private Object ParseField(XmlTextReader reader, Type t, IEnumerable<Attribute> customAttrs)
        {
            // Any "array" attribute value selects this path, and an empty element such as <Ports
            // array="true" /> yields a zero-length array of t's element type.
            if (reader.GetAttribute("array") != null)
            {
                String n = reader.Name;
                List<Object> vals = new List<Object>();
                if (reader.IsEmptyElement) return Array.CreateInstance(t.GetElementType(), 0);
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            vals.Add(ParseField(reader, t.GetElementType(), customAttrs)); // recurse
                            break;
                        case XmlNodeType.EndElement:
                            // Only the end tag carrying the array element's own name ends the
                            // array; the "element" end tags of its items fall through.
                            if (reader.Name == n)
                            {
                                Array arr = Array.CreateInstance(t.GetElementType(), vals.Count);
                                for (int j = 0; j < arr.Length; j++)
                                {
                                    arr.SetValue(vals[j], j);
                                }
                                return arr;
                            }
                            break;
                    }
                }
                // Running out of input before the array's end tag yields null.
                return null;
            }
            var custParse = t.GetMethod("FromXml", BindingFlags.Static | BindingFlags.Public);
            if (custParse == null)
            {
                String val = reader.GetAttribute("value");
                return ParseValueField(t, val, customAttrs);
            }
            else
            {
                // Moves past the start tag so FromXml begins at the element's inner content, which
                // it must consume as ToXml wrote it.
                reader.Read();
                return custParse.Invoke(null, new object[] { reader });
            }
        }
        private Object ParseValueField(Type t, String val, IEnumerable<Attribute> customAttrs)
        {
            if (t == typeof(String))
            {
                // A missing "value" attribute gives null here.
                return val;
            }
            else if (t.IsEnum)
            {
                // Matching ignores case, so "fast" reads back into a value named Fast.
                return Enum.Parse(t, val, true);
            }
            else
            {
                var parseMethod = t.GetMethod("Parse", new Type[] { typeof(String) });
               
                var displayInfoAttr = customAttrs.OfType<FieldDisplayInfoNumericUpdownAttribute>().FirstOrDefault();
                bool displayHex = displayInfoAttr != null && displayInfoAttr.DisplayHex;
                if (displayHex)
                {
                    parseMethod = t.GetMethod("Parse", new Type[] { typeof(String), typeof(NumberStyles) });
                    // Every "0x" is stripped before hex parsing, so "0xFF" becomes "FF" and parses
                    // to 255.
                    return parseMethod.Invoke(null, new Object[] { val.Replace("0x", ""), NumberStyles.HexNumber });
                }
                else
                {
                    // For example, int.Parse("42") gives 42; types without a public static
                    // Parse(String) are not handled here.
                    return parseMethod.Invoke(null, new Object[] { val });
                }

            }
        }
    }
}

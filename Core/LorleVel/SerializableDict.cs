/*
 * A Dictionary that XmlSerializer can read and write: WriteXml emits one SerializableDict element
 * per entry with Name, TypeName and Value attributes, and ReadXml turns them back into entries,
 * converting the value string to the named type.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace LorleVel
{
    [XmlRoot("SerializableDict")]
    public class SerializableDict<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Reads elements with Name, Value and optional TypeName attributes. The cast of the key
        /// only works for string keys. An element without Name is skipped.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            // An empty wrapper element has no children and no end tag, so it is consumed and the
            // method returns.
            if (reader.IsEmptyElement)
            {
                reader.Read();
                return;
            }

            reader.Read();
            // Each Read moves to the next node; whitespace nodes have no Name attribute and are
            // skipped.
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                object sKey = reader.GetAttribute("Name");
                if (sKey != null)
                {
                    object sValue = reader.GetAttribute("Value");
                    string sType = reader.GetAttribute("TypeName");

                    if (!string.IsNullOrEmpty(sType))
                    {
                        Type type = Type.GetType(sType);
                        // A TypeName that Type.GetType cannot resolve drops the entry without
                        // notice.
                        if (type != null)
                        {
                            object newValue = Convert.ChangeType(sValue, type);
                            // Add throws for a duplicate Name.
                            this.Add((TKey) sKey, (TValue)newValue);
                        }
                    }
                    else
                    this.Add((TKey)sKey, (TValue)sValue);
                
                }
                reader.Read();
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            foreach (TKey key in this.Keys)
            {
                writer.WriteStartElement("SerializableDict");

                writer.WriteAttributeString("Name", key.ToString());
                // A FullName such as System.Int32 resolves again on reading for core library
                // types.
                string sType = this[key].GetType().FullName ?? this[key].GetType().Name;
                writer.WriteAttributeString("TypeName", sType);
                writer.WriteAttributeString("Value", this[key].ToString());

                writer.WriteEndElement();
            }
        }

        #endregion
    }
}

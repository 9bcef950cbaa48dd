/*
 * Loads an XML resource from the application package and deserializes it as type T with
 * XmlSerializer. The public overload reads the resource stream to a string. The private overload
 * parses that string into an XDocument and deserializes from its reader, returning object, which
 * callers cast to T.
 */
using System;
using System.IO;
using System.Windows;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace WhatWord.Utils
{
    internal class XmlSerialization
    {
        public static object Deserialize<T>(Uri uri)
        {
            string xmlString;
            using (var sr = new StreamReader(Application.GetResourceStream(uri).Stream))
            {
                xmlString = sr.ReadToEnd();
            }

            return Deserialize<T>(xmlString);
        }

        private static object Deserialize<T>(string data)
        {            
            XDocument doc = XDocument.Parse(data);
            var serializer = new XmlSerializer(typeof(T));            
            return serializer.Deserialize(doc.CreateReader());
        }
    }
}

/*
 * Writes a Project to a file as XML and reads one back with XmlSerializer; Serialize lets errors
 * propagate, while Deserialize turns every failure into one generic exception.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Ultra_Presenter.Model;

namespace Ultra_Presenter.Util
{
    public class SerializationHelper
    {
        public static void Serialize(Project p, string path)
        {
            XmlSerializer ser = new XmlSerializer(p.GetType());
            // StreamWriter creates or overwrites the file, and disposing it flushes the output.
            using (StreamWriter writer = new StreamWriter(path))
                ser.Serialize(writer, p);
        }

        public static Project Deserialize(string path)
        {
            Project p = null;
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(Project));
                using (StreamReader reader = new StreamReader(path))
                    p = (Project)ser.Deserialize(reader);
            }
            catch
            {
                // Missing files and invalid XML alike end here, and the original exception is not
                // kept as the inner exception.
                throw new Exception("This file is not correct. Try another one!");
            }
            return p;
        }
    }
}

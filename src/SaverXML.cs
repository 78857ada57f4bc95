/*
 * Saves the level index and gold to an XML file in the persistent data folder. Beallitasok_ must
 * be called first so that control() can check whether the file exists. Save_XML rewrites the whole
 * file from the current statics, and Load_Builder_XML copies the values back into them.
 */
using UnityEngine;
using System;
using System.Xml;
using System.IO;

public class SaverXML : MonoBehaviour
{
    static FileStream fajl_xml=null;
    public static string file_path=Application.persistentDataPath+Path.AltDirectorySeparatorChar+ "Lovecraft.XML";
    static FileInfo fajl;
    static XmlDocument Xml_doc = new XmlDocument();
    static XmlWriterSettings fragmentSettings;


    public static void Beallitasok_()//meghívni egyszer
    {
        fajl = new FileInfo(file_path);
        fragmentSettings = new XmlWriterSettings();
        // The output is a single Location element holding Level and Gold.
        fragmentSettings.ConformanceLevel = ConformanceLevel.Fragment;
        fragmentSettings.Indent = true;
        fragmentSettings.OmitXmlDeclaration = false;

    }



    public static bool control()
    {
        if (fajl== null)
        {
            return false;
        }
        else
        {
            return fajl.Exists;
        }
    }

    public static void Save_XML()
    {
        Debug.Log(file_path);
        fragmentSettings = new XmlWriterSettings();
        fragmentSettings.ConformanceLevel = ConformanceLevel.Fragment;
        fragmentSettings.Indent = true;
        fragmentSettings.OmitXmlDeclaration = false;
        // FileMode.Create truncates any existing file, so each save replaces the previous one.
        using (fajl_xml = new FileStream(file_path, FileMode.Create, FileAccess.Write))
        {
            using (XmlWriter Xml_writer = XmlWriter.Create(fajl_xml, fragmentSettings))
            {

                Xml_writer.WriteStartElement("Location");
                Xml_writer.WriteStartElement("Level");
                Xml_writer.WriteValue(CAMScript.Level_Index);
                Xml_writer.WriteEndElement();
                Xml_writer.WriteStartElement("Gold");
                Xml_writer.WriteValue(Goold.MyGoold);
                Xml_writer.WriteEndElement();
                Xml_writer.WriteEndElement();
                Xml_writer.Flush();
            }
            fajl_xml.Flush();
        }

        fajl_xml.Close();
    }

    public static void  Load_Builder_XML()
    {
        // A null resolver stops loading from fetching external resources.
        Xml_doc.XmlResolver = null;
        using (fajl_xml = new FileStream(file_path, FileMode.Open, FileAccess.Read))
        {
            Xml_doc.Load(fajl_xml);
        }

        // This selects the root element only when it is named Location. A missing Level or Gold
        // child makes the indexer return null and the read throws, and non-numeric text makes
        // Convert.ToInt32 throw.
        XmlNodeList lista_xml = Xml_doc.SelectNodes("Location");

        foreach (XmlNode item in lista_xml)
        {
            CAMScript.Level_Index = Convert.ToInt32(item["Level"].InnerText);
            Goold.MyGoold = Convert.ToInt32(item["Gold"].InnerText);

        }
    }
}

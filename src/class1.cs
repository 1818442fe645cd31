/*
 * Loads the server name, password and user id from the DataInfo element of an XML file at a fixed
 * path when an instance is built, and exposes them through read-only properties. The reader is
 * opened as a field initializer and closed in the constructor, so the file is read once per
 * instance. Any read error is swallowed, leaving the values null.
 */
using System;
using System.Xml;

using System.Windows;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Runtime.Remoting;
using System.Security.Permissions;

using System.IO.Compression;

using System.Data.SqlClient;
using IWshRuntimeLibrary;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;

public class class1
{

    private string Srvname;
    private string uid;
    private string pwd;


    //여기서 부터 db를 설정합니다. 
    //여기서.. db 정보를 취득합니다. 
    System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(@"C:\init.xml");

    public class1()
    {
        try
        {
            while (reader.Read())
            {
                switch (reader.Name)
                {
                    case "DataInfo":
                        // End tags share the name DataInfo but have no attributes, so only the
                        // start element is read.
                        if (reader.NodeType == System.Xml.XmlNodeType.Element)
                        {
                            // Attributes are taken by position, not by name, so their order in the
                            // file decides which value lands in which field.
                            Srvname = reader.GetAttribute(0);
                            pwd = reader.GetAttribute(1);
                            uid = reader.GetAttribute(2);

                        }
                        break;
                    default:
                        break;
                }
            }
        }
        catch (Exception){ }
        finally { reader.Close(); }
    }

    public string outSrv
    {
        get { return Srvname; }
    }
    public string outPwd
    {
        get { return pwd; }
    }
    public string outuid
    {
        get { return uid; }
    }

}

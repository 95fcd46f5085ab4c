/*
 * Reads one setting from the installer XML file at mdlCom.gstrInstallerIniPath and returns the
 * trimmed text of the first node that strKey selects under the root. A missing file, a missing
 * node or any read error yields an empty string; errors are also shown as a message.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace Installer
{
    /// <summary>
    /// Installer.xml（実行ファイルと同じフォルダ）の設定を読むクラス
    /// </summary>
    public class clsXml
    {
        public clsXml()
        { }

        /// <summary>
        ///<para>引　数：strKey ⇒ 設定名（ルート直下の要素名）</para>
        ///<para>関　数：Installer.xml から strKey の値を返す。ファイル・要素がなければ ""</para>
        ///</summary>
        public string ReadInstallerXml(string strKey)
        {
            string fncReadInstallerXml = "";

            try {
                if (!clsSystemIO.Exists(mdlCom.gstrInstallerIniPath, 0)) return fncReadInstallerXml;

                XmlDocument xmlDoc = new XmlDocument();
                // The stream is closed as soon as loading ends, so the file is not held open
                // during the lookup.
                using (System.IO.FileStream fs = new System.IO.FileStream(mdlCom.gstrInstallerIniPath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    xmlDoc.Load(fs);
                }

                // strKey is evaluated as an XPath relative to the root element. A plain name
                // matches a direct child, and a path such as A/B reaches a nested element.
                XmlNode xmlNode = xmlDoc.DocumentElement.SelectSingleNode(strKey);
                if (xmlNode != null)
                {
                    fncReadInstallerXml = xmlNode.InnerText.Trim();
                }
            }
            catch (Exception ex) {
                mdlCom.clsMsg.Show(ex.Message, "clsXml.ReadInstallerXml()", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, strKey, 0, false);
            }

            return fncReadInstallerXml;
        }
    }
}

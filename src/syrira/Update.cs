/*
 * Fetches the update XML from Program.config.UpdateUrl, compares its version with the running
 * product version and reports through message boxes; answering Yes stores the version in NoRemind.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Xml;

namespace syrira
{
    /// <summary>
    /// 检查升级：从 Config.UpdateUrl 读取 &lt;Update&gt;&lt;Version/&gt;&lt;Url/&gt;&lt;/Update&gt;
    /// </summary>
    static class Update
    {
        /// <summary>
        /// The automatic check (isAuto) says nothing unless a newer version that is not in
        /// NoRemind is found; the menu check always says what it found.
        /// </summary>
        public static void CheckUpdate(bool isAuto)
        {
            Version latest;
            string url;
            try
            {
                WebRequest request = WebRequest.Create(Program.config.UpdateUrl);
                request.Timeout = 5000;
                // A null XmlResolver keeps the loader from fetching external entities the response
                // refers to.
                XmlDocument doc = new XmlDocument { XmlResolver = null };
                using (WebResponse response = request.GetResponse())
                    doc.Load(response.GetResponseStream());
                // A missing node, a malformed version, a network error or the 5-second timeout all
                // fall to the catch below.
                latest = new Version(doc.SelectSingleNode("/Update/Version").InnerText.Trim());
                url = doc.SelectSingleNode("/Update/Url").InnerText.Trim();
            }
            catch (Exception ex)
            {
                if (!isAuto) MessageBox.Show("检查升级失败：" + ex.Message, "检查升级");
                return;
            }

            // Version compares component by component, so 1.10 is newer than 1.9; an equal version
            // counts as current.
            if (latest <= new Version(Application.ProductVersion))
            {
                if (!isAuto) MessageBox.Show("你使用的已经是最新版本 " + Application.ProductVersion, "检查升级");
                return;
            }
            // Exact string match: NoRemind "1.2" does not silence a parsed "1.2.0".
            if (isAuto && Program.config.NoRemind == latest.ToString()) return;

            DialogResult result = MessageBox.Show("发现新版本 " + latest + "\n下载地址：" + url + "\n\n以后不再提醒这个版本？",
                "检查升级", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes) Program.config.NoRemind = latest.ToString();
        }
    }
}

/*
 * Keeps program settings in an XML file laid out as root element, then one child element per
 * section, then one child element per key whose text is the value. The constructor finds or
 * creates the file and caches its document element; every later call works on that one in-memory
 * document and path. The WriteConfig overloads turn typed values into text and pass it to the
 * node-based writer, which saves the whole file after each change. The ReadConfig overloads go the
 * other way: the section-name forms look the section up under the root, the node-based string
 * reader fetches trimmed text, and each typed reader parses that text, accepting several layouts.
 */
using System;
using System.Xml;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
namespace Calbefen.Game.IO
{
    public class XmlConfig
    {
        /// <summary>
        /// Skeleton used only when neither config file can be loaded; its Config element becomes
        /// the root that all sections are added under.
        /// </summary>
        private const string xmlfilebasic = "<?xml version=\"1.0\" encoding=\"utf-8\"?><Config></Config>";
        /// <summary>
        /// 指示配置文件是否可用
        /// </summary>
        public bool Emable { get { return emable; } }
        /// <summary>
        /// Exposes the cached document element so callers can pass it, or a child of it, to the
        /// overloads that take an XmlNode.
        /// </summary>
        public XmlNode Root { get { return root; } }
        #region 内部变量
        private string xmlPath;//config.xml的路径
        private XmlDocument xmlFile;//文档对象
        /// <summary>
        /// Document element of xmlFile, cached once by the constructor; every section-name overload
        /// searches its direct children.
        /// </summary>
        private XmlNode root;
        /// <summary>
        /// Set true only as the constructor's last step, after one of the three load paths has
        /// succeeded.
        /// </summary>
        private bool emable = false;
        #endregion
        /// <summary>
        /// Loads settings from one of two places and leaves xmlPath pointing at the file that later
        /// saves will overwrite.
        /// </summary>
        public XmlConfig()
        {
            xmlFile = new XmlDocument();
            xmlPath = "config.xml";
            try
            {
                // Relative path, so this resolves against the current working directory; a missing
                // or malformed file falls through to the per-user copy.
                xmlFile.Load(xmlPath);
            }
            catch
            {
                // Per-user location: the local application data folder, a fixed subfolder, then
                // the product name.
                string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\calbefen.com\" + Application.ProductName;
                try
                {
                    xmlPath = path + @"\config.xml";
                    xmlFile.Load(xmlPath);
                }
                catch
                {
                    // Reached when the per-user file is also missing or unreadable; a malformed
                    // file there is replaced by the empty skeleton when it is saved. If creating
                    // the folder or saving fails, the exception leaves the constructor.
                    xmlFile.LoadXml(xmlfilebasic);
                    Directory.CreateDirectory(path);
                    xmlFile.Save(xmlPath);
                }
            }
            root = xmlFile.DocumentElement;
            this.emable = true;
        }
        /// <summary>
        /// 写入
        /// </summary>
        /// <param name="section">小节名称</param>
        /// <param name="key">键名字</param>
        /// <param name="value">值</param>
        public bool WriteConfig(string section, string key, string value)
        {
            // The section name goes into SelectSingleNode as an XPath expression, and only the
            // first match is used. A name that is not a valid element name makes CreateElement
            // throw here, outside the node overload's try block.
            if (root.SelectSingleNode(section) == null)
            {
                XmlElement rootelement = xmlFile.CreateElement(section);
                root.AppendChild(rootelement);
            }
            // The lookup is repeated so that a section created just above is the one passed on.
            return WriteConfig(root.SelectSingleNode(section), key, value);
        }
        /// <summary>
        /// Creates the key element or overwrites the text of the first match, then saves the whole
        /// document at once. It returns true whenever it returns; any failure, including a null
        /// node, comes back as an exception with a generic message.
        /// </summary>
        public bool WriteConfig(XmlNode node, string key, string value)
        {
            if (!emable)
            {
                throw (new Exception("读取xml文件失败,检查路径: " + xmlPath));
            }
            bool b = false;
            try
            {
                if (node.SelectSingleNode(key) == null)
                {
                    XmlElement rootelement = xmlFile.CreateElement(key);
                    rootelement.InnerText = value;
                    node.AppendChild(rootelement);
                }
                else
                {
                    node.SelectSingleNode(key).InnerText = value;
                }
                // Each write saves the file, so writing ten keys writes the file ten times.
                xmlFile.Save(xmlPath);
                b = true;
            }
            catch
            {
                throw (new Exception("值写入错误"));
            }
            return b;
        }
        public bool WriteConfig(string section, string key, int value)
        {
            return WriteConfig(section, key, value.ToString());
        }
        public bool WriteConfig(string section, string key, Point value)
        {
            // Stored as "X,Y", for example "10,20", the comma form that the Point reader splits
            // apart.
            return WriteConfig(section, key, value.X + "," + value.Y);
        }
        public bool WriteConfig(string section, string key, Size value)
        {
            return WriteConfig(section, key, value.Width + "," + value.Height);
        }
        public bool WriteConfig(string section, string key, Rectangle value)
        {
            // Stored as "X,Y,Width,Height"; the Rectangle reader needs all four pieces in that
            // order.
            return WriteConfig(section, key, value.X + "," + value.Y + "," + value.Width + "," + value.Height);
        }
        public bool WriteConfig(string section, string key, Color value)
        {
            // Alpha comes first, for example "255,0,128,0". The Color reader treats the first of
            // four pieces as alpha, so this text reads back unchanged.
            return WriteConfig(section, key, value.A + "," + value.R + "," + value.G + "," + value.B);
        }
        /// <summary>
        /// 读取配置文件
        /// </summary>
        public bool ReadConfig(XmlNode node, string key, ref string value)
        {
            if (!emable)
            {
                value = string.Empty;
                throw (new Exception("读取xml文件失败,检查路径: " + xmlPath));
            }
            try
            {
                // Value is assigned before the empty check, so an empty element leaves the caller
                // with "" and a false result. On a missing node the caller's value is left
                // untouched.
                value = node.SelectSingleNode(key).InnerText.Trim();
                if (value == "") return false;//如果是空，返回false
            }
            catch
            {
                return false;
            }
            return true;
        }
        public bool ReadConfig(string section, string key, ref string value)
        {
            // A missing section yields a null node, which the overload above turns into false.
            return ReadConfig(root.SelectSingleNode(section), key, ref value);
        }

        /// <summary>
        /// Leaves value unchanged and returns false when the key is missing, empty or not an
        /// integer. For example "12.5" or "3000000000" fail, because Convert.ToInt32 throws a
        /// format or overflow error.
        /// </summary>
        public bool ReadConfig(XmlNode node, string key, ref int value)
        {
            bool b = true;
            string s = string.Empty;
            try
            {
                if (ReadConfig(node, key, ref s))
                {
                    try
                    {
                        value = Convert.ToInt32(s.Trim());
                    }
                    catch
                    {
                        b = false;
                        // This exception is caught by the outer handler at once, so callers only
                        // see the false result.
                        throw (new Exception(s + " 不能转换为整型数据"));
                    }
                }
                else
                {
                    b = false;
                }
            }
            catch (Exception)
            {
                b = false;
            }
            return b;
        }
        public bool ReadConfig(string section, string key, ref int value)
        {
            return ReadConfig(root.SelectSingleNode(section), key, ref value);
        }

        /// <summary>
        /// Unlike the int reader, a present but unparsable value is rethrown to the caller. A
        /// missing or empty key still only returns false. Convert.ToSingle parses using the current
        /// culture's number format.
        /// </summary>
        public bool ReadConfig(XmlNode node, string key, ref float value)
        {
            bool b = true;
            string s = string.Empty;
            try
            {
                if (ReadConfig(node, key, ref s))
                {
                    try
                    {
                        value = Convert.ToSingle(s.Trim());
                    }
                    catch
                    {
                        b = false;
                        throw (new Exception(s + " 不能转换为浮点数据"));
                    }
                }
                else
                {
                    b = false;
                }
            }
            catch (Exception ex)
            {
                b = false;
                throw (ex);
            }
            return b;
        }
        public bool ReadConfig(string section, string key, ref float value)
        {
            return ReadConfig(root.SelectSingleNode(section), key, ref value);
        }

        /// <summary>
        /// Parses the element's inner XML rather than its text, so child elements such as R and G
        /// can be read. The text is upper-cased first, so tag names and hex digits match in any
        /// case.
        /// </summary>
        public bool ReadConfig(XmlNode node, string key, ref Color value)
        {
            bool b = true;
            string s = string.Empty;
            try
            {
                if (ReadConfig(node, key, ref s))
                {
                    s = node.SelectSingleNode(key).InnerXml.Trim().ToUpper();
                    try
                    {
                        // Alpha defaults to opaque. Text that is not XML, does not start with '#'
                        // and has no separator, such as "RED", matches no branch and reads as
                        // opaque black with a true result.
                        int a = 255;
                        int r = 0, g = 0, bl = 0;
                        // XML form: children A or ALPHA, R or RED, G or GREEN, B or BLUE. Each
                        // missing or bad child keeps its default.
                        if (s.Contains("<"))
                        {
                            XmlDocument xd = new XmlDocument(); xd.LoadXml("<root>" + s + "</root>");
                            XmlNode root = xd.DocumentElement;
                            try { a = Convert.ToInt32(root.SelectSingleNode("A").InnerText); }
                            catch { try { a = Convert.ToInt32(root.SelectSingleNode("ALPHA").InnerText); } catch { } }
                            try { r = Convert.ToInt32(root.SelectSingleNode("R").InnerText); }
                            catch { try { r = Convert.ToInt32(root.SelectSingleNode("RED").InnerText); } catch { } }
                            try { g = Convert.ToInt32(root.SelectSingleNode("G").InnerText); }
                            catch { try { g = Convert.ToInt32(root.SelectSingleNode("GREEN").InnerText); } catch { } }
                            try { bl = Convert.ToInt32(root.SelectSingleNode("B").InnerText); }
                            catch { try { bl = Convert.ToInt32(root.SelectSingleNode("BLUE").InnerText); } catch { } }
                        }
                        else if (s[0] == '#')
                        {
                            s = s.Substring(1);
                            // Eight hex digits carry alpha first: "#80FF8000" gives a=128, r=255,
                            // g=128, b=0. Six digits, as in "#FF8000", keep a=255. Any other
                            // length runs past the string or leaves digits unread; too short
                            // throws and returns false.
                            if (s.Length > 6)
                            {
                                a = Convert.ToInt32(s[0].ToString() + s[1].ToString(), 16);
                                r = Convert.ToInt32(s[2].ToString() + s[3].ToString(), 16);
                                g = Convert.ToInt32(s[4].ToString() + s[5].ToString(), 16);
                                bl = Convert.ToInt32(s[6].ToString() + s[7].ToString(), 16);
                            }
                            else
                            {
                                r = Convert.ToInt32(s[0].ToString() + s[1].ToString(), 16);
                                g = Convert.ToInt32(s[2].ToString() + s[3].ToString(), 16);
                                bl = Convert.ToInt32(s[4].ToString() + s[5].ToString(), 16);
                            }
                        }
                        else if (s.Contains(",") || s.Contains(" ") || s.Contains("|"))
                        {
                            // Separators are not merged, so text such as "1, 2, 3" splits into
                            // five pieces with empty entries, fails to parse and returns false.
                            string[] vs = s.Split(new char[] { ',', ' ', '|' });
                            int d = 0;
                            // Four pieces mean alpha comes first and the colour parts shift by
                            // one; three pieces keep alpha at 255.
                            if (vs.Length == 4) { a = Convert.ToInt32(vs[0]); d = 1; }
                            r = Convert.ToInt32(vs[d]);
                            g = Convert.ToInt32(vs[d + 1]);
                            bl = Convert.ToInt32(vs[d + 2]);
                        }
                        // FromArgb throws for any part outside 0 to 255, and that failure ends in
                        // a false result.
                        value = Color.FromArgb(a, r, g, bl);
                    }
                    catch
                    {
                        b = false;
                        throw (new Exception(s + " 不能转换为颜色类型"));
                    }
                }
                else
                {
                    b = false;
                }
            }
            catch (Exception)
            {
                b = false;
            }
            return b;
        }
        public bool ReadConfig(string section, string key, ref Color value)
        {
            return ReadConfig(root.SelectSingleNode(section), key, ref value);
        }

        /// <summary>
        /// XML form accepts WIDTH or W and HEIGHT or H, with each missing child left at 0. List
        /// form needs at least two pieces.
        /// </summary>
        public bool ReadConfig(XmlNode node, string key, ref Size value)
        {
            bool b = true;
            string s = string.Empty;
            try
            {
                if (ReadConfig(node, key, ref s))
                {
                    s = node.SelectSingleNode(key).InnerXml.Trim().ToUpper();
                    try
                    {
                        int w=0, h=0;
                        if (s.Contains("<"))
                        {
                            XmlDocument xd = new XmlDocument(); xd.LoadXml("<root>" + s + "</root>");
                            XmlNode root = xd.DocumentElement;
                            try { w = Convert.ToInt32(root.SelectSingleNode("WIDTH").InnerText); }
                            catch { try { w = Convert.ToInt32(root.SelectSingleNode("W").InnerText); } catch { } }
                            try { h = Convert.ToInt32(root.SelectSingleNode("HEIGHT").InnerText); }
                            catch { try { h = Convert.ToInt32(root.SelectSingleNode("H").InnerText); } catch { } }
                        }
                        else if (s.Contains(",") || s.Contains(" ") || s.Contains("|"))
                        {
                            string[] vs = s.Split(new char[] { ',', ' ', '|' });
                            // A bad width is ignored and stays 0, but a bad or missing height
                            // throws. That message is then replaced by the one from the catch
                            // below.
                            try { w = Convert.ToInt32(vs[0]); }
                            catch {}
                            try { h = Convert.ToInt32(vs[1]); }
                            catch {throw (new Exception(s + " 转换的尺寸不完整,可能是错误的值")); }
                        }
                        // A single number with no separator matches neither branch, so "100" reads
                        // as Size(0,0) with a true result.
                        value = new Size(w, h);
                    }
                    catch
                    {
                        b = false;
                        throw (new Exception(s + " 不能转换为尺寸类型"));
                    }
                }
                else
                {
                    b = false;
                }
            }
            catch (Exception)
            {
                b = false;
            }
            return b;
        }
        public bool ReadConfig(string section, string key, ref Size value)
        {
            return ReadConfig(root.SelectSingleNode(section), key, ref value);
        }
        /// <summary>
        /// XML form matches the X and Y children with the name lower-cased by XPath's translate, so
        /// any case works. List form is "X,Y", as written by the Point overload of WriteConfig.
        /// </summary>
        public bool ReadConfig(XmlNode node, string key, ref Point value)
        {
            bool b = true;
            string s = string.Empty;
            try
            {
                if (ReadConfig(node, key, ref s))
                {
                    s = node.SelectSingleNode(key).InnerXml.Trim().ToUpper();
                    try
                    {
                        int w = 0, h = 0;
                        if (s.Contains("<"))
                        {
                            XmlDocument xd = new XmlDocument(); xd.LoadXml("<root>" + s + "</root>");
                            try { w = Convert.ToInt32(xd.SelectSingleNode("/root/*[translate(name(), 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz') = 'x']").InnerText); }
                            catch { }
                            try { h = Convert.ToInt32(xd.SelectSingleNode("/root/*[translate(name(), 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz') = 'y']").InnerText); }
                            catch { }
                        }
                        else if (s.Contains(",") || s.Contains(" ") || s.Contains("|"))
                        {
                            string[] vs = s.Split(new char[] { ',', ' ', '|' });
                            try { w = Convert.ToInt32(vs[0]); }
                            catch { }
                            try { h = Convert.ToInt32(vs[1]); }
                            catch { throw (new Exception(s + " 转换的点信息不完整,可能是错误的值")); }
                        }
                        // As with Size, text that matches no branch produces Point(0,0) and
                        // returns true.
                        value = new Point(w, h);
                    }
                    catch
                    {
                        b = false;
                        throw (new Exception(s + " 不能转换为点类型"));
                    }
                }
                else
                {
                    b = false;
                }
            }
            catch (Exception)
            {
                b = false;
            }
            return b;
        }
        public bool ReadConfig(string section, string key, ref Point value)
        {
            return ReadConfig(root.SelectSingleNode(section), key, ref value);
        }
        /// <summary>
        /// List form needs all four pieces in order X, Y, Width, Height. Unlike Size, a bad X also
        /// fails, and any parse failure is rethrown to the caller instead of returning false.
        /// </summary>
        public bool ReadConfig(XmlNode node, string key, ref Rectangle value)
        {
            bool b = true;
            string s = string.Empty;
            try
            {
                if (ReadConfig(node, key, ref s))
                {
                    s = node.SelectSingleNode(key).InnerXml.Trim().ToUpper();
                    try
                    {
                        // In XML form each missing child keeps 0, so "<X>5</X>" alone reads as
                        // Rectangle(5,0,0,0).
                        int x=0,y=0,w=0,h=0;
                        if (s.Contains("<"))
                        {
                            XmlDocument xd = new XmlDocument(); xd.LoadXml("<root>" + s + "</root>");
                            XmlNode root = xd.DocumentElement;
                            try { x = Convert.ToInt32(root.SelectSingleNode("X").InnerText); }
                            catch { }
                            try { y = Convert.ToInt32(root.SelectSingleNode("Y").InnerText); }
                            catch { }
                            try { w = Convert.ToInt32(root.SelectSingleNode("WIDTH").InnerText); }
                            catch { try { w = Convert.ToInt32(root.SelectSingleNode("W").InnerText); } catch { } }
                            try { h = Convert.ToInt32(root.SelectSingleNode("HEIGHT").InnerText); }
                            catch { try { h = Convert.ToInt32(root.SelectSingleNode("H").InnerText); } catch { } }
                        }
                        else if (s.Contains(",") || s.Contains(" ") || s.Contains("|"))
                        {
                            string[] vs = s.Split(new char[] { ',', ' ', '|' });
                            try { x = Convert.ToInt32(vs[0]); }
                            catch { throw (new Exception(s + " 转换的尺寸不完整,可能是错误的值")); }
                            try { y = Convert.ToInt32(vs[1]); }
                            catch { throw (new Exception(s + " 转换的尺寸不完整,可能是错误的值")); }
                            try { w = Convert.ToInt32(vs[2]); }
                            catch { throw (new Exception(s + " 转换的尺寸不完整,可能是错误的值")); }
                            try { h = Convert.ToInt32(vs[3]); }
                            catch { throw (new Exception(s + " 转换的尺寸不完整,可能是错误的值")); }
                        }
                        value = new Rectangle(x, y, w, h);
                    }
                    catch
                    {
                        b = false;
                        throw (new Exception(s + " 不能转换为尺寸类型"));
                    }
                }
                else
                {
                    b = false;
                }
            }
            catch (Exception ex)
            {
                b = false;
                throw (ex);
            }
            return b;
        }
        public bool ReadConfig(string section, string key, ref Rectangle value)
        {
            return ReadConfig(root.SelectSingleNode(section), key, ref value);
        }
        /// <summary>
        /// 判断true、yes、1 等表示规范的同意正向回答即为true
        /// </summary>
        public bool ReadConfig(XmlNode node, string key, ref bool value)
        {
            bool b = true;
            string s = string.Empty;
            value = false;
            try
            {
                if (ReadConfig(node, key, ref s))
                {
                    s = s.Trim().ToUpper();
                    int t = 0;
                    try
                    {
                        // Non-numeric text counts as 0 here, so only the word list below can make
                        // it true.
                        t = Convert.ToInt32(s);
                    }
                    catch
                    {
                        t = 0;
                    }
                    if (t > 0 ||
                        s == "TRUE" || s == "T"
                        || s == "OK" || s == "ABSOLUTE" || s == "CONFIRM"
                        || s == "RIGHT" || s == "YES" || s == "Y"
                        || s == "SURE" || s == "CERTAINLY"
                        || s == "ON" || s == "O")
                    {
                        value = true;
                    }
                }
                else
                {
                    b = false;
                }
            }
            catch (Exception)
            {
                b = false;
            }
            return b;
        }
        public bool ReadConfig(string section, string key, ref bool value)
        {
            // Section lookup as in the other section-name overloads; a missing section returns
            // false with value already set to false.
            return ReadConfig(root.SelectSingleNode(section), key, ref value);
        }
    }
}

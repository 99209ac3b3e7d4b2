// ShopStub: a plain stand-in for the shop-side module API that the PrestaShop plugin calls
// ({ShopUrl}?key=...&method=..., GET or POST, XML envelope success/message/result). The real
// module runs inside the shop; this one answers on 127.0.0.1 from a small shop kept in its data
// file (shop.xml), for tests and trials only.
// Start: mono ShopStub.exe [--port 18080] [--key stubkey] [--data shop.xml]
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Xml;

namespace ShopStub
{
    static class Program
    {
        static XmlDocument Shop = new XmlDocument();
        static string Key = "stubkey";

        static int Main(string[] args)
        {
            int port = 18080;
            string dataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "shop.xml");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--key") Key = args[i + 1];
                else if (args[i] == "--data") dataPath = args[i + 1];
            }

            // Comments are skipped, so none reaches a list item (the plugin reads list items as
            // ChildNodes and would fail on a comment).
            using (XmlReader reader = XmlReader.Create(dataPath, new XmlReaderSettings { IgnoreComments = true, IgnoreWhitespace = true }))
                Shop.Load(reader);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("ShopStub: http://127.0.0.1:" + port + "/ key " + Key + ", data " + dataPath);

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                Dictionary<string, string> p = ReadParameters(context.Request);
                string method = Param(p, "method");
                byte[] body;
                try
                {
                    body = ToBytes(Answer(method, p));
                }
                catch (Exception ex)
                {
                    body = ToBytes(Envelope(false, method + ": " + ex.Message));
                }
                Console.WriteLine(context.Request.HttpMethod + " " + method);

                // Always 200 and no redirect: the plugin reads any other status as an error text.
                context.Response.StatusCode = 200;
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// Query and form body as one map; keys stay as sent (params[id], data[customerId]), a
        /// repeated key keeps its last value.
        /// </summary>
        static Dictionary<string, string> ReadParameters(HttpListenerRequest request)
        {
            Dictionary<string, string> p = new Dictionary<string, string>();
            int q = request.RawUrl.IndexOf('?');
            if (q >= 0)
                AddPairs(p, HttpUtility.ParseQueryString(request.RawUrl.Substring(q + 1), Encoding.UTF8));
            if (request.HasEntityBody)
            {
                using (StreamReader reader = new StreamReader(request.InputStream, Encoding.ASCII))
                    AddPairs(p, HttpUtility.ParseQueryString(reader.ReadToEnd(), Encoding.UTF8));
            }
            return p;
        }

        static void AddPairs(Dictionary<string, string> p, NameValueCollection pairs)
        {
            foreach (string key in pairs.AllKeys)
            {
                if (key == null) continue;
                string[] values = pairs.GetValues(key);
                p[key] = values[values.Length - 1];
            }
        }

        static string Param(Dictionary<string, string> p, string key)
        {
            string value;
            return p.TryGetValue(key, out value) ? value : "";
        }

        static XmlDocument Answer(string method, Dictionary<string, string> p)
        {
            if (Param(p, "key") != Key)
                return Envelope(false, "Nieprawidłowy klucz autoryzacyjny.");

            XmlDocument doc = Envelope(true, "");
            XmlElement root = doc.DocumentElement;
            XmlElement result = root["result"];
            string id = Param(p, "params[id]");

            switch (method)
            {
                case "testConnection":
                    Add(root, "engine", "prestashop");
                    break;
                case "getOrderStatusList":
                    CopyItems(result, "statusList", Section("orderStatuses"), null);
                    break;
                case "getPriceGroupList":
                    // Prices in a currency (negative ids) only when asked for.
                    bool withCurrencies = Param(p, "params[withCurrencies]") == "1";
                    CopyItems(result, "priceGroupList", Section("priceGroups"), item => withCurrencies || !item["id"].InnerText.StartsWith("-"));
                    break;
                case "getPaymentFormList":
                    CopyItems(result, "paymentFormList", Section("paymentForms"), null);
                    break;
                case "getDeliveryFormList":
                    CopyItems(result, "deliveryFormList", Section("deliveryForms"), null);
                    break;
                case "getImageParamsList":
                    string imageType = Param(p, "params[imageType]");
                    Add(result, "imageType", imageType);
                    Add(result, "imageParamsList", null);
                    foreach (XmlElement sizes in Shop.DocumentElement.SelectNodes("imageSizes"))
                        if (sizes.GetAttribute("type") == imageType)
                            CopyItems(result, "imageParamsList", sizes, null);
                    break;
                case "getCategoryList":
                    CopyItems(result, "categoryList", Section("categories"), null);
                    Add(root, "timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    break;
                case "getProduct":
                    XmlElement product = Find("products", "productId", id);
                    if (product == null)
                        return Envelope(false, "Nie ma produktu o id " + id + ".");
                    product = (XmlElement)result.AppendChild(doc.ImportNode(product, true));
                    // With a variation id only that variation is sent.
                    string variationId = Param(p, "params[variationId]");
                    if (variationId != "")
                        foreach (XmlElement variation in new List<XmlElement>(Elements(product["productVariations"])))
                            if (variation["productVariationId"].InnerText != variationId)
                                product["productVariations"].RemoveChild(variation);
                    break;
                case "getOrder":
                    XmlElement order = Find("orders", "orderId", id);
                    if (order == null)
                        return Envelope(false, "Nie ma zamówienia o id " + id + ".");
                    result.AppendChild(doc.ImportNode(order, true));
                    break;
                case "getCustomer":
                    XmlElement customer = Find("customers", "customerId", id);
                    if (customer == null)
                        return Envelope(false, "Nie ma klienta o id " + id + ".");
                    result.AppendChild(doc.ImportNode(customer, true));
                    break;
                case "removeDocuments":
                    return RemoveDocuments(p);
                default:
                    return Envelope(false, "Metoda " + method + " nie jest obsługiwana.");
            }
            return doc;
        }

        /// <summary>
        /// Removes the customer's documents of the given source: all of them (removeAll=1) or
        /// those dated from dateFrom on (dateFiler=1); says in the message how many went.
        /// </summary>
        static XmlDocument RemoveDocuments(Dictionary<string, string> p)
        {
            string customerId = Param(p, "data[customerId]");
            if (Find("customers", "customerId", customerId) == null)
                return Envelope(false, "Nie ma klienta o id " + customerId + ".");

            bool removeAll = Param(p, "data[removeAll]") == "1";
            bool dateFilter = Param(p, "data[dateFiler]") == "1";
            DateTime dateFrom = DateTime.MinValue;
            if (!removeAll && dateFilter && !TryParseDate(Param(p, "data[dateFrom]"), out dateFrom))
                return Envelope(false, "Nieprawidłowa data: " + Param(p, "data[dateFrom]") + ".");

            int removed = 0;
            XmlElement documents = Section("documents");
            foreach (XmlElement document in new List<XmlElement>(Elements(documents)))
            {
                DateTime date;
                if (document["sourceId"].InnerText != Param(p, "data[sourceId]") || document["customerId"].InnerText != customerId)
                    continue;
                if (removeAll || (dateFilter && TryParseDate(document["date"].InnerText, out date) && date >= dateFrom))
                {
                    documents.RemoveChild(document);
                    removed++;
                }
            }
            return Envelope(true, "Usunięto dokumentów: " + removed + ".");
        }

        // The plugin sends dates in the Windows culture format (dd.MM.yyyy) or as yyyy-MM-dd.
        static bool TryParseDate(string text, out DateTime date)
        {
            return DateTime.TryParseExact(text.Trim(), new[] { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd", "dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy" },
                CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }

        static XmlDocument Envelope(bool success, string message)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlElement root = doc.CreateElement("response");
            doc.AppendChild(root);
            Add(root, "success", success ? "true" : "false");
            Add(root, "message", message);
            Add(root, "result", null);
            return doc;
        }

        static XmlElement Add(XmlElement parent, string name, string text)
        {
            XmlElement element = parent.OwnerDocument.CreateElement(name);
            if (text != null) element.InnerText = text;
            parent.AppendChild(element);
            return element;
        }

        static XmlElement Section(string name)
        {
            return Shop.DocumentElement[name];
        }

        static IEnumerable<XmlElement> Elements(XmlNode parent)
        {
            foreach (XmlNode node in parent.ChildNodes)
                if (node is XmlElement) yield return (XmlElement)node;
        }

        /// <summary>The element of a section whose id element has the given text, or null.</summary>
        static XmlElement Find(string section, string idName, string id)
        {
            foreach (XmlElement element in Elements(Section(section)))
                if (element[idName].InnerText == id) return element;
            return null;
        }

        /// <summary>Copies the items of a data section (those that pass the filter) into result/listName.</summary>
        static void CopyItems(XmlElement result, string listName, XmlElement source, Func<XmlElement, bool> filter)
        {
            XmlElement list = result[listName] ?? Add(result, listName, null);
            foreach (XmlElement item in Elements(source))
                if (filter == null || filter(item))
                    list.AppendChild(result.OwnerDocument.ImportNode(item, true));
        }

        // UTF-8 without a byte order mark: the plugin checks that the text starts with "<?xml".
        static byte[] ToBytes(XmlDocument doc)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                    doc.Save(writer);
                return stream.ToArray();
            }
        }
    }
}

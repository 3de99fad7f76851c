// Stand-in for the update server that the maker's update client (JaldeMex.SesuBrick.DAD) asks for the
// updates offered for the installed products. Here the server is a feed: one XML file in a folder
// (<folder>/updates.xml), at a file path, or at a file:// or http(s):// URL on this machine.
// Format (see the README):
//   <feed>
//     <product name="..." displayName="..." version="...">
//       <update id="..." title="..." severity="Important|Recommended|Optional" type="Normal|Forced|WebUpdate"
//               availabilityDate="yyyy-MM-dd" downloadSize="bytes" downloadAddress="path or URL"
//               additionalInfo="URL" />
//     </product>
//   </feed>
// type may be left out (Normal). A relative downloadAddress is taken from the feed's own location.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Net;
using System.Xml;
using System.Xml.Linq;
using JaldeMex.SesuBrick;

namespace JaldeMex.SesuBrick.DAD
{
    /// <summary>
    ///     The updates offered for one installed product.
    /// </summary>
    public sealed class ProductUpdates
    {
        public ProductUpdates(string productName, string productDisplayName, string productVersion, IList<ISesuUpdate> updates)
        {
            ProductName = productName;
            ProductDisplayName = productDisplayName;
            ProductVersion = productVersion;
            Updates = new ReadOnlyCollection<ISesuUpdate>(updates);
        }

        public string ProductName { get; }

        public string ProductDisplayName { get; }

        public string ProductVersion { get; }

        public ReadOnlyCollection<ISesuUpdate> Updates { get; }
    }

    /// <summary>
    ///     The feed could not be read or understood; the message says why.
    /// </summary>
    public sealed class UpdateServerException : Exception
    {
        public UpdateServerException(string message)
            : base(message)
        {
        }

        public UpdateServerException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public static class UpdateServer
    {
        public const string FeedFileName = "updates.xml";

        /// <summary>
        ///     Reads the feed at source (a folder holding updates.xml, a file path, a file:// or http(s):// URL),
        ///     an http feed through the proxy when one is given.
        /// </summary>
        public static ReadOnlyCollection<ProductUpdates> FetchUpdates(string source, ProxyDescription proxy)
        {
            if (string.IsNullOrWhiteSpace(source))
            {
                throw new UpdateServerException("No update source is set.");
            }

            Uri location;
            XDocument document;
            try
            {
                location = MultiPlatformUpdate.ToUri(source);
                if (location.IsFile)
                {
                    var path = location.LocalPath;
                    if (Directory.Exists(path))
                    {
                        path = Path.Combine(path, FeedFileName);
                    }
                    if (!File.Exists(path))
                    {
                        throw new UpdateServerException("The update feed " + path + " does not exist.");
                    }
                    location = new Uri(path);
                    document = XDocument.Load(path);
                }
                else
                {
                    using (var client = new WebClient())
                    {
                        var webProxy = ProxyDescription.ToWebProxy(proxy);
                        if (webProxy != null)
                        {
                            client.Proxy = webProxy;
                        }
                        using (var stream = client.OpenRead(location))
                        {
                            document = XDocument.Load(stream);
                        }
                    }
                }
            }
            catch (UpdateServerException)
            {
                throw;
            }
            catch (XmlException ex)
            {
                throw new UpdateServerException("The update feed " + source + " is not valid XML: " + ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new UpdateServerException("The update feed " + source + " could not be read: " + ex.Message, ex);
            }

            var root = document.Root;
            if (root == null || root.Name.LocalName != "feed")
            {
                throw new UpdateServerException("The update feed " + source + " has no <feed> root element.");
            }

            var products = new List<ProductUpdates>();
            foreach (var product in root.Elements("product"))
            {
                var productName = Required(product, "name", source);
                var productDisplayName = Required(product, "displayName", source);
                var productVersion = Required(product, "version", source);
                var updates = new List<ISesuUpdate>();
                foreach (var update in product.Elements("update"))
                {
                    updates.Add(ReadUpdate(update, productName, productDisplayName, productVersion, location, source));
                }
                products.Add(new ProductUpdates(productName, productDisplayName, productVersion, updates));
            }

            return products.AsReadOnly();
        }

        static ISesuUpdate ReadUpdate(XElement update, string productName, string productDisplayName,
            string productVersion, Uri location, string source)
        {
            var id = Required(update, "id", source);
            try
            {
                var type = (string)update.Attribute("type");
                var address = new Uri(location, Required(update, "downloadAddress", source));
                return new MultiPlatformUpdate(
                    id,
                    Required(update, "title", source),
                    (SeverityType)Enum.Parse(typeof(SeverityType), Required(update, "severity", source)),
                    type == null ? UpdateType.Normal : (UpdateType)Enum.Parse(typeof(UpdateType), type),
                    DateTime.ParseExact(Required(update, "availabilityDate", source), "yyyy-MM-dd", CultureInfo.InvariantCulture),
                    long.Parse(Required(update, "downloadSize", source), NumberStyles.None, CultureInfo.InvariantCulture),
                    productName,
                    productVersion,
                    productDisplayName,
                    address.IsFile ? address.LocalPath : address.AbsoluteUri,
                    new Uri(Required(update, "additionalInfo", source), UriKind.Absolute));
            }
            catch (UpdateServerException)
            {
                throw;
            }
            catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is OverflowException)
            {
                throw new UpdateServerException("The update " + id + " of product " + productName + " in the update feed " + source + " has a wrong value: " + ex.Message, ex);
            }
        }

        static string Required(XElement element, string attribute, string source)
        {
            var value = (string)element.Attribute(attribute);
            if (string.IsNullOrEmpty(value))
            {
                throw new UpdateServerException("A <" + element.Name.LocalName + "> element in the update feed " + source + " lacks the attribute " + attribute + ".");
            }
            return value;
        }
    }
}

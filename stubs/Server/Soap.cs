// Stand-in of the app's servers: the generic SOAP 1.1 (document/literal) side. Each endpoint path is the
// path of a proxy client's default Url; the operation is the element in the SOAP body, matched to the proxy
// method that sends it; parameters and headers are read, and the return value written, with the
// XmlSerializer mappings the proxy method implies (as SoapHttpClientProtocol does on the other side).
// The work is done by the method of the same name on the service marked [Soap(typeof(Proxy))].
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace AppServer
{
    /// <summary>Marks the service that answers the operations of a proxy client class.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class SoapAttribute : Attribute
    {
        public readonly Type Proxy;
        public SoapAttribute(Type proxy) { Proxy = proxy; }
    }

    // The services behind the four SOAP clients of the app; each area adds its operations in its own file.
    [Soap(typeof(selteDor.LorraLor.BookingAPI))] public partial class BookingService : Service { }
    [Soap(typeof(selteDor.BeltaraHotelService.HotelBookingAPI))] public partial class HotelService : Service { }
    [Soap(typeof(selteDor.FlightTrackerService.FlightHistoryGetRecordsSOAPBinding))] public partial class FlightHistoryService : Service { }
    [Soap(typeof(selteDor.FlightTrackerAirlineService.AirlineGetAirlinesSOAPBinding))] public partial class AirlineService : Service { }

    public partial class Server
    {
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>One operation of a proxy: how to read its request and write its reply.</summary>
        class SoapOperation
        {
            public MethodInfo Method;
            public XmlSerializer Request, Reply;
            public List<(string Name, string Ns, Type Type)> Headers = new List<(string, string, Type)>();
        }

        class SoapEndpoint
        {
            public Service Service;
            public Dictionary<XmlQualifiedName, SoapOperation> Operations = new Dictionary<XmlQualifiedName, SoapOperation>();
        }

        readonly Dictionary<string, SoapEndpoint> soapEndpoints = new Dictionary<string, SoapEndpoint>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<Type, Dictionary<XmlQualifiedName, SoapOperation>> operationCache =
            new Dictionary<Type, Dictionary<XmlQualifiedName, SoapOperation>>();

        void InitSoap()
        {
            foreach (var svc in Services)
            {
                var attr = (SoapAttribute)svc.GetType().GetCustomAttributes(typeof(SoapAttribute), false).FirstOrDefault();
                if (attr == null) continue;
                var url = new Uri(((SoapHttpClientProtocol)Activator.CreateInstance(attr.Proxy)).Url);
                soapEndpoints[url.AbsolutePath] = new SoapEndpoint { Service = svc, Operations = Operations(attr.Proxy) };
            }
        }

        static Dictionary<XmlQualifiedName, SoapOperation> Operations(Type proxy)
        {
            lock (operationCache)
            {
                if (operationCache.TryGetValue(proxy, out var ops)) return ops;
                ops = new Dictionary<XmlQualifiedName, SoapOperation>();
                var binding = (WebServiceBindingAttribute)proxy.GetCustomAttributes(typeof(WebServiceBindingAttribute), true).First();
                var importer = new XmlReflectionImporter();
                foreach (var m in proxy.GetMethods())
                {
                    var doc = (SoapDocumentMethodAttribute)m.GetCustomAttributes(typeof(SoapDocumentMethodAttribute), true).FirstOrDefault();
                    if (doc == null) continue;
                    bool wrapped = doc.ParameterStyle != SoapParameterStyle.Bare;
                    var inMembers = m.GetParameters().Select(p => new XmlReflectionMember
                    { MemberName = p.Name, MemberType = p.ParameterType, XmlAttributes = new XmlAttributes(p) }).ToArray();
                    var outMembers = m.ReturnType == typeof(void) ? new XmlReflectionMember[0] : new[] { new XmlReflectionMember
                    { MemberName = m.Name + "Result", MemberType = m.ReturnType, IsReturnValue = true, XmlAttributes = new XmlAttributes(m.ReturnTypeCustomAttributes) } };
                    var reqMap = importer.ImportMembersMapping(Or(doc.RequestElementName, m.Name), Or(doc.RequestNamespace, binding.Namespace), inMembers, wrapped);
                    var resMap = importer.ImportMembersMapping(Or(doc.ResponseElementName, m.Name + "Response"), Or(doc.ResponseNamespace, binding.Namespace), outMembers, wrapped);
                    var sers = XmlSerializer.FromMappings(new XmlMapping[] { reqMap, resMap });
                    var op = new SoapOperation { Method = m, Request = sers[0], Reply = sers[1] };
                    foreach (SoapHeaderAttribute h in m.GetCustomAttributes(typeof(SoapHeaderAttribute), true))
                    {
                        var member = proxy.GetMember(h.MemberName).First();
                        var t = member is PropertyInfo pi ? pi.PropertyType : ((FieldInfo)member).FieldType;
                        var root = (XmlRootAttribute)t.GetCustomAttributes(typeof(XmlRootAttribute), true).FirstOrDefault();
                        op.Headers.Add((Or(root?.ElementName, t.Name), Or(root?.Namespace, binding.Namespace), t));
                    }
                    // The body's first element names the operation: the wrapper, or in bare style the first part.
                    var first = wrapped ? new XmlQualifiedName(reqMap.ElementName, reqMap.Namespace)
                                        : new XmlQualifiedName(reqMap[0].ElementName, reqMap[0].Namespace);
                    ops[first] = op;
                }
                return operationCache[proxy] = ops;
            }
        }

        static string Or(string value, string fallback) => string.IsNullOrEmpty(value) ? fallback : value;

        Response HandleSoap(Request req, SoapEndpoint ep)
        {
            var doc = new XmlDocument();
            try { doc.Load(new MemoryStream(req.Body)); }
            catch (XmlException e) { return SoapFault("soap:Client", "The request is not XML: " + e.Message); }
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("soap", SoapNs);
            var body = (XmlElement)doc.SelectSingleNode("/soap:Envelope/soap:Body", ns);
            var first = body?.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            if (first == null) return SoapFault("soap:Client", "The request has no SOAP body.");
            if (!ep.Operations.TryGetValue(new XmlQualifiedName(first.LocalName, first.NamespaceURI), out var op))
                return SoapFault("soap:Client", "Server did not recognize the operation " + first.LocalName + " (" + first.NamespaceURI + ").");
            var wanted = op.Method.GetParameters().Select(p => p.ParameterType).ToArray();
            var handler = ep.Service.GetType().GetMethods().FirstOrDefault(h => h.Name == op.Method.Name &&
                h.GetParameters().Length >= wanted.Length && h.GetParameters().Take(wanted.Length).Select(p => p.ParameterType).SequenceEqual(wanted));
            if (handler == null)
                return SoapFault("soap:Client", "Operation " + op.Method.Name + " is not implemented by this server.");

            object[] args;
            using (var r = new XmlNodeReader(body))
            {
                r.MoveToContent();
                r.ReadStartElement();
                r.MoveToContent();
                args = (object[])op.Request.Deserialize(r);
            }
            var headers = new List<object>();
            // Header elements are matched only by local name and namespace, and mustUnderstand is
            // never read, so this stub ignores a header it has no mapping for even when it is
            // marked mustUnderstand, whereas a SOAP 1.1 receiver must answer such a header with a
            // MustUnderstand fault.
            foreach (var h in op.Headers)
            {
                var el = doc.SelectSingleNode("/soap:Envelope/soap:Header", ns)?.ChildNodes.OfType<XmlElement>()
                            .FirstOrDefault(e => e.LocalName == h.Name && e.NamespaceURI == h.Ns);
                if (el != null) using (var r = new XmlNodeReader(el)) headers.Add(new XmlSerializer(h.Type).Deserialize(r));
            }
            // Handler parameters: the operation's parameters in order, then optionally a header and/or the Request.
            var ps = handler.GetParameters();
            var call = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
                call[i] = i < args.Length ? args[i]
                        : ps[i].ParameterType == typeof(Request) ? req
                        : headers.FirstOrDefault(x => ps[i].ParameterType.IsInstanceOfType(x));
            object result;
            try { result = handler.Invoke(ep.Service, call); }
            catch (TargetInvocationException e) when (e.InnerException is SoapException se)
            { return SoapFault(se.Code.Name == "Server" ? "soap:Server" : "soap:Client", se.Message); }
            catch (TargetInvocationException e)
            {
                Print("soap", op.Method.Name + " failed: " + e.InnerException);
                return SoapFault("soap:Server", "Server was unable to process request. ---> " + e.InnerException.Message);
            }
            return Envelope(w => op.Reply.Serialize(w, op.Method.ReturnType == typeof(void) ? new object[0] : new[] { result }), 200);
        }

        /// <summary>A SOAP fault; SoapHttpClientProtocol turns it into a SoapException.</summary>
        static Response SoapFault(string code, string message) => Envelope(w =>
        {
            w.WriteStartElement("soap", "Fault", SoapNs);
            w.WriteElementString("faultcode", code);
            w.WriteElementString("faultstring", message);
            w.WriteElementString("detail", "");
            w.WriteEndElement();
        }, 500);

        static Response Envelope(Action<XmlWriter> writeBody, int status)
        {
            var ms = new MemoryStream();
            using (var w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteAttributeString("xmlns", "xsi", null, XmlSchema.Instance);
                w.WriteAttributeString("xmlns", "xsd", null, XmlSchema.Namespace);
                w.WriteStartElement("soap", "Body", SoapNs);
                writeBody(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return Response.Bytes(ms.ToArray(), "text/xml; charset=utf-8", status);
        }

        static class XmlSchema
        {
            public const string Instance = "http://www.w3.org/2001/XMLSchema-instance", Namespace = "http://www.w3.org/2001/XMLSchema";
        }
    }
}

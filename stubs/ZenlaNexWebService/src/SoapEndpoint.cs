// Stand-in plumbing shared by the two SOAP stand-in servers in stubs/ (the distributor's order web service and the
// NICS E-Check service; NicsEzcheckService links this file): a SOAP 1.1 endpoint over HttpListener that serves one
// of the clients' own service contracts. Each request's body is read, and each reply written, with XmlSerializer
// mappings built from the contract's own message contracts and parameters, the way the clients' generated proxies
// (XmlSerializerFormat, document/literal) write and read them; an exception thrown by the service becomes a SOAP fault
// whose faultstring is its message. Operations are told apart by the name of the body's first element, not by SOAPAction.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace StandIns.Soap
{
    internal sealed class SoapEndpoint : IDisposable
    {
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

        private class Operation
        {
            public MethodInfo Method;
            public XmlSerializer Request;
            public XmlSerializer Reply;
            public Type RequestMessage;
        }

        private readonly HttpListener _listener = new HttpListener();
        private readonly object _service;
        private readonly Dictionary<XmlQualifiedName, Operation> _operations = new Dictionary<XmlQualifiedName, Operation>();

        /// <summary>
        /// Serves the synchronous operations of <paramref name="contract"/> on <paramref name="service"/>. The listener
        /// takes the folder of the address (a query such as "?Service" is ignored).
        /// </summary>
        public SoapEndpoint(string address, Type contract, object service)
        {
            var uri = new Uri(address);
            var path = uri.AbsolutePath;
            _listener.Prefixes.Add(uri.GetLeftPart(UriPartial.Authority) + path.Substring(0, path.LastIndexOf('/') + 1));
            _service = service;

            var contractNamespace = contract.GetCustomAttribute<ServiceContractAttribute>().Namespace;
            foreach (var method in contract.GetMethods().Where(m => !typeof(Task).IsAssignableFrom(m.ReturnType)))
            {
                var importer = new XmlReflectionImporter();
                foreach (var known in method.GetCustomAttributes<ServiceKnownTypeAttribute>())
                {
                    importer.IncludeType(known.Type);
                }

                var parameters = method.GetParameters();
                var operation = new Operation { Method = method };
                XmlQualifiedName key;
                if (parameters.Length == 1 && parameters[0].ParameterType.IsDefined(typeof(MessageContractAttribute)))
                {
                    operation.RequestMessage = parameters[0].ParameterType;
                    operation.Request = MessageSerializer(importer, operation.RequestMessage, out key);
                    XmlQualifiedName replyKey;
                    operation.Reply = MessageSerializer(importer, method.ReturnType, out replyKey);
                }
                else
                {
                    key = new XmlQualifiedName(method.Name, contractNamespace);
                    var members = parameters.Select(p => Member(p.Name, p.ParameterType, new XmlAttributes(), p.Name, contractNamespace));
                    operation.Request = Serializer(importer.ImportMembersMapping(method.Name, contractNamespace, members.ToArray(), true));
                    var replyName = method.ReturnParameter.GetCustomAttribute<MessageParameterAttribute>()?.Name ?? method.Name + "Result";
                    var reply = Member(replyName, method.ReturnType, new XmlAttributes(), replyName, contractNamespace);
                    operation.Reply = Serializer(importer.ImportMembersMapping(method.Name + "Response", contractNamespace, new[] { reply }, true));
                }
                _operations.Add(key, operation);
            }
        }

        private static XmlSerializer Serializer(XmlMembersMapping mapping)
        {
            return XmlSerializer.FromMappings(new XmlMapping[] { mapping })[0];
        }

        private static XmlReflectionMember Member(string memberName, Type type, XmlAttributes attributes, string elementName, string ns)
        {
            if (attributes.XmlElements.Count == 0)
            {
                attributes.XmlElements.Add(new XmlElementAttribute());
            }
            foreach (XmlElementAttribute element in attributes.XmlElements)
            {
                element.ElementName = string.IsNullOrEmpty(element.ElementName) ? elementName : element.ElementName;
                element.Namespace = ns;
            }
            return new XmlReflectionMember { MemberName = memberName, MemberType = type, XmlAttributes = attributes };
        }

        /// <summary>
        /// The body of a message contract: its MessageBodyMember fields in order, inside the wrapper element when the
        /// contract is wrapped. <paramref name="key"/> is the first element such a body holds.
        /// </summary>
        private static XmlSerializer MessageSerializer(XmlReflectionImporter importer, Type message, out XmlQualifiedName key)
        {
            var contract = message.GetCustomAttribute<MessageContractAttribute>();
            var members = message.GetFields()
                .Select(f => new { Field = f, Body = f.GetCustomAttribute<MessageBodyMemberAttribute>() })
                .Where(m => m.Body != null)
                .OrderBy(m => m.Body.Order)
                .Select(m => Member(m.Field.Name, m.Field.FieldType, new XmlAttributes(m.Field), m.Body.Name ?? m.Field.Name, m.Body.Namespace))
                .ToArray();
            var first = members[0].XmlAttributes.XmlElements[0];
            key = contract.IsWrapped
                ? new XmlQualifiedName(contract.WrapperName ?? message.Name, contract.WrapperNamespace)
                : new XmlQualifiedName(first.ElementName, first.Namespace);
            return Serializer(importer.ImportMembersMapping(key.Name, key.Namespace, members, contract.IsWrapped));
        }

        public SoapEndpoint Start()
        {
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
            return this;
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Serve(context);
                }
                catch (Exception)
                {
                    // The caller went away before its reply was written.
                    context.Response.Abort();
                }
            }
        }

        private void Serve(HttpListenerContext context)
        {
            byte[] reply;
            try
            {
                XElement body;
                using (var reader = XmlReader.Create(context.Request.InputStream, new XmlReaderSettings { IgnoreWhitespace = true }))
                {
                    // Any SOAP headers ahead of the body are skipped unread, even ones marked
                    // mustUnderstand; a WCF service host would fault on a mustUnderstand header it
                    // does not understand.
                    reader.ReadToFollowing("Body", SoapNamespace);
                    reader.Read();
                    body = (XElement)XNode.ReadFrom(reader);
                }
                var key = _operations.Keys.FirstOrDefault(k => k.Name == body.Name.LocalName);
                if (key == null)
                {
                    throw new FaultException("No operation reads the element " + body.Name);
                }
                // Mono's proxy writes an unwrapped body's element without its namespace (its children keep theirs) and
                // reads the reply's the same way: the reply takes the form the request came in.
                var unqualified = body.Name.NamespaceName.Length == 0;
                body.Name = XName.Get(key.Name, key.Namespace);
                var operation = _operations[key];
                var values = Invoke(operation, (object[])operation.Request.Deserialize(body.CreateReader()));
                var text = new StringWriter();
                using (var writer = XmlWriter.Create(text))
                {
                    writer.WriteStartElement("Body");
                    operation.Reply.Serialize(writer, values);
                    writer.WriteEndElement();
                }
                var replyBody = XElement.Parse(text.ToString());
                if (unqualified)
                {
                    foreach (var element in replyBody.Elements())
                    {
                        element.Attributes().Where(a => a.Name == "xmlns").Remove();
                        element.Name = element.Name.LocalName;
                    }
                }
                reply = Envelope(writer => replyBody.Elements().ToList().ForEach(e => e.WriteTo(writer)));
                context.Response.StatusCode = 200;
            }
            catch (Exception exception)
            {
                var error = exception is TargetInvocationException ? exception.InnerException : exception;
                reply = Envelope(writer =>
                {
                    writer.WriteStartElement("s", "Fault", SoapNamespace);
                    writer.WriteElementString("faultcode", error is FaultException ? "s:Client" : "s:Server");
                    // Any exception's own message goes back to the caller here. A WCF service host
                    // without IncludeExceptionDetailInFaults passes on only a FaultException's
                    // text and replaces other exceptions' messages with a generic internal-error
                    // text.
                    writer.WriteElementString("faultstring", error.Message);
                    writer.WriteEndElement();
                });
                context.Response.StatusCode = 500;
            }
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = reply.Length;
            context.Response.OutputStream.Write(reply, 0, reply.Length);
            context.Response.Close();
        }

        private object[] Invoke(Operation operation, object[] values)
        {
            if (operation.RequestMessage == null)
            {
                return new[] { operation.Method.Invoke(_service, values) };
            }
            var request = Activator.CreateInstance(operation.RequestMessage);
            var fields = BodyFields(operation.RequestMessage);
            for (var i = 0; i < fields.Length; i++)
            {
                fields[i].SetValue(request, values[i]);
            }
            var response = operation.Method.Invoke(_service, new[] { request });
            return BodyFields(operation.Method.ReturnType).Select(f => f.GetValue(response)).ToArray();
        }

        private static FieldInfo[] BodyFields(Type message)
        {
            return message.GetFields().Where(f => f.IsDefined(typeof(MessageBodyMemberAttribute)))
                .OrderBy(f => f.GetCustomAttribute<MessageBodyMemberAttribute>().Order).ToArray();
        }

        private static byte[] Envelope(Action<XmlWriter> writeBody)
        {
            var stream = new MemoryStream();
            using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                writer.WriteStartElement("s", "Envelope", SoapNamespace);
                writer.WriteStartElement("s", "Body", SoapNamespace);
                writeBody(writer);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            return stream.ToArray();
        }
    }
}

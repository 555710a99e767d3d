/*
 * Checks the XML shape of the NicsEzcheck message contracts without calling any service.
 * BodySerializer builds an XmlSerializer for a contract's body field, rooted at its
 * MessageBodyMember name (or the field's own name) in that member's namespace. The tests write a
 * search request and read a search reply with it.
 */
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.Xml.Linq;
using System.Xml.Serialization;
using Xunit;

namespace Enterprise.Tests.NicsECheck
{
    public class NicsEzcheckMessageTests
    {
        private const string Ns = "http://www.nicsezcheckfbi.gov/1.1/";

        /// <summary>An XmlSerializer for a message contract's body member, rooted as the operation sends or reads it.</summary>
        private static XmlSerializer BodySerializer(FieldInfo field)
        {
            var body = field.GetCustomAttribute<MessageBodyMemberAttribute>();
            // The field must carry MessageBodyMemberAttribute; when the attribute leaves Name
            // unset, the field name becomes the root element.
            return new XmlSerializer(field.FieldType, new XmlRootAttribute(body.Name ?? field.Name) { Namespace = body.Namespace });
        }

        [Fact]
        public void SearchRequestSerializesToTheOperationsElement()
        {
            var request = new SearchType
            {
                FFLID = "1-23-456-78-9A-12345",
                SubjectData = new SubjectDataType { Gender = new SEXCodeType { Value = SEXCodeSimpleType.M } }
            };
            var text = new StringWriter();
            // The root name comes from Search.SearchRequest's contract attribute, not from the
            // SearchType class.
            BodySerializer(typeof(Search).GetField(nameof(Search.SearchRequest))).Serialize(text, request);

            var root = XElement.Parse(text.ToString());
            XNamespace ns = Ns;
            Assert.Equal(ns + "SearchRequest", root.Name);
            Assert.Equal("1-23-456-78-9A-12345", (string)root.Element(ns + "FFLID"));
            // The enum value M is written as the Gender element's text.
            Assert.Equal("M", (string)root.Element(ns + "SubjectData").Element(ns + "Gender"));
        }

        [Fact]
        public void SearchReadsItsReply()
        {
            var reply = "<SearchResponse xmlns=\"" + Ns + "\"><NtN>100ABC</NtN></SearchResponse>";
            // The reply's root name and namespace must match SearchResponse1's body member, or
            // XmlSerializer refuses to read it.
            var response = (SearchResponseType)BodySerializer(typeof(SearchResponse).GetField(nameof(SearchResponse.SearchResponse1)))
                .Deserialize(new StringReader(reply));
            Assert.Equal("100ABC", response.NtN);
        }
    }
}

/*
 * Customer data for a request record: names, postal address, and primary and alternate contact,
 * phone and email, all as strings. With XmlSerializer, the merchant customer ID is written as an
 * attribute. The other public properties become child elements named after the properties.
 */
using System.Xml.Serialization;

namespace AxisCommonModel.Payware.RequestObjects
{
    public class Customer
    {
        /// <summary>
        /// As an attribute, the ID sits on the customer element's own tag rather than in a child
        /// element, which changes the XML shape a reader must expect.
        /// </summary>
        [XmlAttribute("Merchant_Customer_ID")]
        public string Merchant_Customer_ID { get; set; }
        
        public string Company_Name { get; set; }
        
        public string Salutation { get; set; }
        
        public string First_Name { get; set; }
        
        public string Last_Name { get; set; }
        
        public string Middle_Initial { get; set; }
        
        public string Address_1 { get; set; }
        
        public string Address_2 { get; set; }
        
        public string City { get; set; }
        
        public string State { get; set; }
        
        public string Zip { get; set; }
        
        public string Pri_Contact { get; set; }
        
        public string Pri_Phone { get; set; }
        
        public string Pri_Email { get; set; }
        
        public string Alt_Contact { get; set; }
        
        public string Alt_Phone { get; set; }

        public string Alt_Email { get; set; }
    }
}

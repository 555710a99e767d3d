/*
 * Prints the form's first page and, when a review list is given, adds a small red check box beside
 * each answer that marks flagged answers and carries the answer's details. The constructor stores
 * the review list, builds the layout, finds the detail section, then binds every check box. Each
 * box is bound by name to a fixed label like "Box 11c: Felon". The label selects the matching
 * review and is packed with the answer values into a custom action on the box. Without a review
 * list, each check box is removed from the detail section instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using AxisBusinessService.Model.Firearms;
using Telerik.Reporting;

namespace Axis.WPF.Common.Reports
{
    public partial class Form4473Page1 : Telerik.Reporting.Report
    {
        /// <summary>
        /// True for any non-null list, including an empty one. An empty list keeps every check box
        /// on the page, but none is marked "X".
        /// </summary>
        private bool AuditVisible => E4473ReviewList != null;
        /// <summary>
        /// Applied to each check box's text and all four borders, so marked and unmarked boxes look
        /// alike apart from the "X".
        /// </summary>
        readonly Color _reviewBoxColor = Color.Red;
        /// <summary>
        /// Looked up by the name "detail" once the layout exists. It stays null if no top-level
        /// item has that name, and removal is then skipped.
        /// </summary>
        private Telerik.Reporting.DetailSection _detailSection;
        /// <summary>
        /// Read only while binding, so changing it after construction has no effect unless
        /// BindAuditFields runs again.
        /// </summary>
        public IEnumerable<E4473ReviewModel> E4473ReviewList;
        public Form4473Page1(IEnumerable<E4473ReviewModel> e4473ReviewList = null)
        {
            // Must be set before BindAuditFields, because AuditVisible reads it there.
            E4473ReviewList = e4473ReviewList;
            // Creates the answer and check boxes, so the section lookup and binding below must
            // come after it.
            this.InitializeComponent();
            _detailSection = Items.FirstOrDefault(x => x.Name == "detail" ) as DetailSection;
            this.BindAuditFields();
        }
        
        /// <summary>
        /// Each label is matched exactly against a review's E4473Field, including the double space
        /// in the single-digit box numbers. The answer values passed here are each box's Value at
        /// bind time, which is the binding expression set in InitializeComponent, for example
        /// "=Fields.LastName".
        /// </summary>
        public void BindAuditFields()
        {
            AddCustomParameters(AuditLastName, "Box  1: Last Name", LastName.Value);
            AddCustomParameters(AuditFirstName, "Box  1: First Name", FirstName.Value);
            AddCustomParameters(AuditMiddleName, "Box  1: Middle Name", MiddleName.Value);
            // Item1 becomes the parameter key and Item2 its value. The second line of the address
            // is keyed by the empty string, and the check box covers both lines.
            AddCustomParameters(AuditAddress, "Box  2: Number and Street Address", new List<Tuple<string, string>>{new Tuple<string, string>("Address: ", StreetAddress.Value), new Tuple<string, string>(string.Empty, DutyStreetAddress.Value)});
            AddCustomParameters(AuditCity, "Box  2: City", new List<Tuple<string, string>>{new Tuple<string, string>("City: ", City.Value), new Tuple<string, string>(string.Empty, DutyCity.Value)});
            AddCustomParameters(AuditCounty, "Box  2: County", new List<Tuple<string, string>>{new Tuple<string, string>("County: ", County.Value), new Tuple<string, string>(string.Empty, DutyCounty.Value)});
            AddCustomParameters(AuditState, "Box  2: State", new List<Tuple<string, string>>{new Tuple<string, string>("State: ", State.Value), new Tuple<string, string>(string.Empty, DutyState.Value)});
            AddCustomParameters(AuditZipCode, "Box  2: ZIP Code", new List<Tuple<string, string>>{new Tuple<string, string>("Zip: ", ZipCode.Value), new Tuple<string, string>(string.Empty, DutyZipCode.Value)});
            AddCustomParameters(AuditBirthCityAndState, "Box  3: Birth U.S. City and State", BirthCity_BirthState.Value);
            AddCustomParameters(AuditBirthForeignCountry, "Box  3: Foreign Country", BirthCountry.Value);
            AddCustomParameters(AuditHeight, "Box  4: Height", new List<Tuple<string, string>>{new Tuple<string, string>("Feet: ", HeightFeet.Value), new Tuple<string, string>("Inches: ", HeightInches.Value)});
            AddCustomParameters(AuditWeight, "Box  5: Weight", Weight.Value);
            AddCustomParameters(AuditSex, "Box  6: Sex", new List<Tuple<string, string>>{new Tuple<string, string>("Male: ", Gender_Male.Value), new Tuple<string, string>("Female: ", Gender_Female.Value)});
            AddCustomParameters(AuditBirthDate, "Box  7: Birth Date", new List<Tuple<string, string>>{new Tuple<string, string>("Month: ", Birth_Month.Value), new Tuple<string, string>("Day: ", Birth_Day.Value), new Tuple<string, string>("Year: ", Birth_Year.Value)});
            AddCustomParameters(AuditSocialSecurityNumber, "Box  8: Social Security Number", SSN.Value);
            AddCustomParameters(AuditUpin, "Box  9: UPIN", Upin.Value);
            AddCustomParameters(AuditEthnicity, "Box 10a: Ethnicity", new List<Tuple<string, string>>{new Tuple<string, string>("Hispanic or Latino: ", Latino.Value), new Tuple<string, string>("Not Hispanic or Latino: ", Not_Latino.Value)});
            AddCustomParameters(AuditRace, "Box 10b: Race", new List<Tuple<string, string>> {new Tuple<string, string>("American Indian or Alaska Native: ", Indian.Value), new Tuple<string, string>("Asian: ", Asian.Value), new Tuple<string, string>("Black or African American: ", African.Value), new Tuple<string, string>("Native Hawaiian or Other Pacific Islander: ", Hawaiian.Value), new Tuple<string, string>("White: ", White.Value)});
            AddCustomParameters(AuditActualTransfereeBuyer, "Box 11a: Actual Transferee/Buyer", new List<Tuple<string, string>>{new Tuple<string, string>("Yes: ", Transferee_Y.Value), new Tuple<string, string>("No: ", Transferee_N.Value)});
            AddCustomParameters(AuditUnderIndictment, "Box 11b: Under Indictment", new List<Tuple<string, string>>{new Tuple<string, string>("Yes: ", Indicted_Y.Value), new Tuple<string, string>("No: ", Indicted_N.Value)});
            AddCustomParameters(AuditFelon, "Box 11c: Felon", new List<Tuple<string, string>>{new Tuple<string, string>("Yes: ", Felon_Y.Value), new Tuple<string, string>("No: ", Felon_N.Value)});
            AddCustomParameters(AuditFugitive, "Box 11d: Fugitive", new List<Tuple<string, string>>{new Tuple<string, string>("Yes: ", Fugitive_Y.Value), new Tuple<string, string>("No: ", Fugitive_N.Value)});
            AddCustomParameters(AuditAddict, "Box 11e: Addict", new List<Tuple<string, string>>{new Tuple<string, string>("Yes: ", Addict_Y.Value), new Tuple<string, string>("No: ", Addict_N.Value)});
            AddCustomParameters(AuditMentalDefective, "Box 11f: Mental Defective / Committed", new List<Tuple<string, string>>{new Tuple<string, string>("Yes: ", Mental_Y.Value), new Tuple<string, string>("No: ", Mental_N.Value)});
            AddCustomParameters(AuditDishonorableDischarge, "Box 11g: Dishonorable Discharge", new List<Tuple<string, string>>{new Tuple<string, string>("Yes: ", Dishonorable_Y.Value), new Tuple<string, string>("No: ", Dishonorable_N.Value)});
            AddCustomParameters(AuditCourtRestrainingOrder, "Box 11h: Court Restraining Order", new List<Tuple<string, string>>{new Tuple<string, string>("Yes: ", Stalker_Y.Value), new Tuple<string, string>("No: ", Stalker_N.Value)});
            AddCustomParameters(AuditDomesticViolence, "Box 11i: Domestic Violence", new List<Tuple<string, string>>{new Tuple<string, string>("Yes: ", Domestic_Y.Value), new Tuple<string, string>("No: ", Domestic_N.Value)});
            // Three parameters: the two check marks plus the typed country name keyed "(Specify) :
            // ".
            AddCustomParameters(AuditCountryOfCitizenship, "Box 12a: Country of Citizenship", new List<Tuple<string, string>>{new Tuple<string, string>("US Citizen: ", USCitizen_Y.Value), new Tuple<string, string>("Other Country: ", OtherCitizen_Y.Value), new Tuple<string, string>("(Specify) : ", OtherCountry.Value)});
            AddCustomParameters(AuditRenouncedCitizenship, "Box 12b: Renounced US Citizenship", new List<Tuple<string, string>>{new Tuple<string, string>("Yes: ", Renouncer_Y.Value), new Tuple<string, string>("No: ", Renouncer_N.Value)});
            AddCustomParameters(AuditIllegalAlien, "Box 12c: Illegal Alien / Unlawfully in U.S.", new List<Tuple<string, string>>{new Tuple<string, string>("Yes: ", IllegalAlien_Y.Value), new Tuple<string, string>("No: ", IllegalAlien_N.Value)});
            AddCustomParameters(AuditNonimmigrantVisa, "Box 12d1: Nonimmigrant Visa", new List<Tuple<string, string>>{new Tuple<string, string>("Yes: ", NonImmigrantAlien_Y.Value), new Tuple<string, string>("No: ", NonImmigrantAlien_N.Value)});
            AddCustomParameters(AuditNonimmigrantException, "Box 12d2: Nonimmigrant Exception", new List<Tuple<string, string>>{new Tuple<string, string>("N/A: ", AlienException_NA.Value), new Tuple<string, string>("Yes: ", AlienException_Y.Value), new Tuple<string, string>("No: ", AlienException_N.Value)});
            // textBox1 is the check box placed beside the Box 13 number.
            AddCustomParameters(textBox1, "Box 13: AR#, USCIS#, or I94#", AlienNumber.Value);
        }
        /// <summary>
        /// Wraps one answer as a single pair keyed by the empty string. For example, Weight becomes
        /// one parameter with key "" and the weight expression as its value.
        /// </summary>
        private void AddCustomParameters(Telerik.Reporting.TextBox auditBox, string field, string value)
        {
            AddCustomParameters(auditBox, field, new List<Tuple<string, string>>{new Tuple<string, string>(string.Empty, value)});
        }
        /// <summary>
        /// Either removes the check box or fills in its mark, colour and action. It runs once per
        /// box, so with no review list every check box is removed.
        /// </summary>
        private void AddCustomParameters(Telerik.Reporting.TextBox auditBox, string field, IEnumerable<Tuple<string, string>> value)
        {
            if (!AuditVisible)
            {
                // Removes by the box's Name, which the layout sets to the field's own name, then
                // returns before any styling or action is built.
                _detailSection?.Items.RemoveByKey(auditBox.Name);
                return;
            }

            // The first review whose E4473Field equals the label wins, and the comparison is
            // case-sensitive. Later duplicates for the same label are ignored.
            var review = E4473ReviewList.FirstOrDefault(x => x.E4473Field.Equals(field));
            // "X" when a review matched and empty otherwise. The same value is sent below as
            // IsAudit.
            auditBox.Value = review != null ? "X" : string.Empty;
            auditBox.Style.Color = _reviewBoxColor;
            auditBox.Style.BorderColor.Bottom = _reviewBoxColor;
            auditBox.Style.BorderColor.Top = _reviewBoxColor;
            auditBox.Style.BorderColor.Left = _reviewBoxColor;
            auditBox.Style.BorderColor.Right = _reviewBoxColor;
            // A new action replaces the empty one assigned in the layout, so the handler receives
            // this box's data.
            var action = new CustomAction();
            // Fixed keys come first. "e4473Review" holds the matched review object, or null when
            // the answer is unflagged.
            action.Parameters.Add("AuditField", field);
            action.Parameters.Add("e4473Review", review);
            // One parameter per pair, in list order. Race, for example, adds five keys, one per
            // option.
            foreach(var v in value)
                action.Parameters.Add(v.Item1, v.Item2);
            // Lets the click handler tell a flagged box ("X") from an unflagged one (empty)
            // without inspecting the review.
            action.Parameters.Add("IsAudit", auditBox.Value);
            auditBox.Action = action;
        }
    }
}

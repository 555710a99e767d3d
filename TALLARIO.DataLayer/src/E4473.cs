/*
 * Holds one transfer form as a bindable record. Each scalar setter stores its value in a private
 * field and then raises PropertyChanged with the property's name, and the related collections are
 * created empty the first time they are read. Three signatures are kept as base64 text of
 * serialized ink strokes. The Signature selector decides which of the three text fields
 * SignatureStrokeCollection decodes on read and encodes on write, and SignatureBitmapStream
 * renders whatever that property returns into a BMP. Signature must therefore be set before
 * strokes or the bitmap are read or assigned. IsHistory derives a flag from the DISPOSITION text.
 */
using TALLARIO.DataLayer.Interfaces;
using Axis.Shared.Common.Logging;
using AxisBaseEntityModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Setters raise PropertyChanged on every assignment, even when the new value equals the old
    /// one, so bound views refresh each time a value is written. Nothing in the class validates or
    /// normalizes input: strings, dates and numbers are kept exactly as assigned, null included,
    /// and no setter changes any other property.
    /// </summary>
    public class E4473 : DataLayerBase, INotifyPropertyChanged, ICompanyStore
    {
        #region INotifyPropertyChanged Members
        /// <summary>
        /// Stays null until a handler subscribes, which is why OnPropertyChanged tests it before
        /// invoking.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every setter calls this after it has stored its field, so a handler that reads the
        /// property back sees the new value. With no subscriber the call does nothing, which lets
        /// the record be filled in before any view binds to it.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
        #endregion

        #region public properties
        /// <summary>
        /// Holds the record's identifier as a 64-bit value. It is separate from CurrentE4473Id, and
        /// nothing in this class keeps the two in step.
        /// </summary>
        public long E4473ID
        {
            set
            {
                this._E4473ID = value;
                // The names passed to PropertyChangedEventArgs are string literals, here and in
                // every setter below. Renaming a property without changing its literal leaves
                // bound views listening for a name that is never raised, so they stop refreshing
                // without any error.
                OnPropertyChanged(new PropertyChangedEventArgs("E4473ID"));
            }
            get
            {
                return this._E4473ID;
            }
        }
        /// <summary>
        /// CompanyID and StoreID are plain ints that read 0 until assigned. They are stored without
        /// any range or existence check.
        /// </summary>
        public int CompanyID
        {
            set
            {
                this._CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
            get
            {
                return this._CompanyID;
            }
        }
        public int StoreID
        {
            set
            {
                this._StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
            get
            {
                return this._StoreID;
            }
        }
        /// <summary>
        /// Starts as an empty string rather than null, like every text field in this class, so
        /// reading a form that was never filled in gives empty text instead of null.
        /// </summary>
        public string SESSIONID
        {
            set
            {
                this._SESSIONID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SESSIONID"));
            }
            get
            {
                return this._SESSIONID;
            }
        }
        /// <summary>
        /// Unlike the other times, this is a non-nullable DateTime, so an unset value reads as
        /// DateTime.MinValue rather than null. Code that tests whether the buyer has started must
        /// compare against that value, not against null.
        /// </summary>
        public DateTime BUYERSTARTTIME
        {
            set
            {
                this._BUYERSTARTTIME = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BUYERSTARTTIME"));
            }
            get
            {
                return this._BUYERSTARTTIME;
            }
        }
        /// <summary>
        /// Nullable and null until set. It is independent of BUYERSTARTTIME, and neither setter
        /// fills in the other.
        /// </summary>
        public DateTime? BUYERTIMESTAMP
        {
            set
            {
                this._BUYERTIMESTAMP = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BUYERTIMESTAMP"));
            }
            get
            {
                return this._BUYERTIMESTAMP;
            }
        }
        /// <summary>
        /// The name fields that follow are free text with no length, format or required-value
        /// checks, so a missing middle name is simply an empty string.
        /// </summary>
        public string FIRSTNAME
        {
            set
            {
                this._FIRSTNAME = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FIRSTNAME"));
            }
            get
            {
                return this._FIRSTNAME;
            }
        }
        public string MIDDLENAME
        {
            set
            {
                this._MIDDLENAME = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MIDDLENAME"));
            }
            get
            {
                return this._MIDDLENAME;
            }
        }
        public string LASTNAME
        {
            set
            {
                this._LASTNAME = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LASTNAME"));
            }
            get
            {
                return this._LASTNAME;
            }
        }
        /// <summary>
        /// SOCIAL and UPIN are held as strings, so leading zeros and any separators the caller
        /// types are kept exactly as entered.
        /// </summary>
        public string SOCIAL
        {
            set
            {
                this._SOCIAL = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SOCIAL"));
            }
            get
            {
                return this._SOCIAL;
            }
        }
        public string UPIN
        {
            set
            {
                this._UPIN = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UPIN"));
            }
            get
            {
                return this._UPIN;
            }
        }
        /// <summary>
        /// STREETADDRESS through ZIPCODE make up one address, and DUTYSTREETADDRESS through
        /// DUTYZIPCODE make up a second one with the same five parts. The two sets are independent:
        /// nothing copies one into the other or checks that they differ.
        /// </summary>
        public string STREETADDRESS
        {
            set
            {
                this._STREETADDRESS = value;
                OnPropertyChanged(new PropertyChangedEventArgs("STREETADDRESS"));
            }
            get
            {
                return this._STREETADDRESS;
            }
        }
        public string CITY
        {
            set
            {
                this._CITY = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CITY"));
            }
            get
            {
                return this._CITY;
            }
        }
        public string COUNTY
        {
            set
            {
                this._COUNTY = value;
                OnPropertyChanged(new PropertyChangedEventArgs("COUNTY"));
            }
            get
            {
                return this._COUNTY;
            }
        }
        public string STATE
        {
            set
            {
                this._STATE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("STATE"));
            }
            get
            {
                return this._STATE;
            }
        }
        /// <summary>
        /// Kept as text, so a value such as 02134 keeps its leading zero, and a nine-digit form
        /// with a hyphen is stored unchanged.
        /// </summary>
        public string ZIPCODE
        {
            set
            {
                this._ZIPCODE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ZIPCODE"));
            }
            get
            {
                return this._ZIPCODE;
            }
        }
        public string DUTYSTREETADDRESS
        {
            set
            {
                this._DUTYSTREETADDRESS = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DUTYSTREETADDRESS"));
            }
            get
            {
                return this._DUTYSTREETADDRESS;
            }
        }
        public string DUTYCITY
        {
            set
            {
                this._DUTYCITY = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DUTYCITY"));
            }
            get
            {
                return this._DUTYCITY;
            }
        }
        public string DUTYCOUNTY
        {
            set
            {
                this._DUTYCOUNTY = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DUTYCOUNTY"));
            }
            get
            {
                return this._DUTYCOUNTY;
            }
        }
        public string DUTYSTATE
        {
            set
            {
                this._DUTYSTATE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DUTYSTATE"));
            }
            get
            {
                return this._DUTYSTATE;
            }
        }
        public string DUTYZIPCODE
        {
            set
            {
                this._DUTYZIPCODE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DUTYZIPCODE"));
            }
            get
            {
                return this._DUTYZIPCODE;
            }
        }
        /// <summary>
        /// Held as a string, not a DateTime, so no parsing or calendar check happens here. Whatever
        /// format the caller writes is what is stored and read back, and any age calculation has to
        /// parse it first.
        /// </summary>
        public string BIRTHDATE
        {
            set
            {
                this._BIRTHDATE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BIRTHDATE"));
            }
            get
            {
                return this._BIRTHDATE;
            }
        }
        public string BIRTHSTATE
        {
            set
            {
                this._BIRTHSTATE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BIRTHSTATE"));
            }
            get
            {
                return this._BIRTHSTATE;
            }
        }
        public string BIRTHCITY
        {
            set
            {
                this._BIRTHCITY = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BIRTHCITY"));
            }
            get
            {
                return this._BIRTHCITY;
            }
        }
        /// <summary>
        /// BIRTHCOUNTRY, Country and OTHERCOUNTRY are three separate fields, and setting one leaves
        /// the other two unchanged.
        /// </summary>
        public string BIRTHCOUNTRY
        {
            set
            {
                this._BIRTHCOUNTRY = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BIRTHCOUNTRY"));
            }
            get
            {
                return this._BIRTHCOUNTRY;
            }
        }
        /// <summary>
        /// Free text with no fixed set of allowed values in this class.
        /// </summary>
        public string GENDER
        {
            set
            {
                this._GENDER = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GENDER"));
            }
            get
            {
                return this._GENDER;
            }
        }
        /// <summary>
        /// Height is split into feet and inches as two nullable ints, so null means not entered and
        /// 0 is a real value. There is no range check: HEIGHTIN = 14 is stored as 14 and is not
        /// carried over into HEIGHTFT.
        /// </summary>
        public int? HEIGHTFT
        {
            set
            {
                this._HEIGHTFT = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HEIGHTFT"));
            }
            get
            {
                return this._HEIGHTFT;
            }
        }
        public int? HEIGHTIN
        {
            set
            {
                this._HEIGHTIN = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HEIGHTIN"));
            }
            get
            {
                return this._HEIGHTIN;
            }
        }
        /// <summary>
        /// Nullable like the height parts, so an unanswered weight reads null rather than 0.
        /// Negative or very large numbers are stored as given.
        /// </summary>
        public int? WEIGHT
        {
            set
            {
                this._WEIGHT = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WEIGHT"));
            }
            get
            {
                return this._WEIGHT;
            }
        }
        /// <summary>
        /// The six ethnicity and race answers from INDIAN through WHITEMAN are independent strings.
        /// Any number of them can hold a value at once, and the class does not enforce a single
        /// choice.
        /// </summary>
        public string INDIAN
        {
            set
            {
                this._INDIAN = value;
                OnPropertyChanged(new PropertyChangedEventArgs("INDIAN"));
            }
            get
            {
                return this._INDIAN;
            }
        }
        public string LATINO
        {
            set
            {
                this._LATINO = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LATINO"));
            }
            get
            {
                return this._LATINO;
            }
        }
        public string AFRICAN
        {
            set
            {
                this._AFRICAN = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AFRICAN"));
            }
            get
            {
                return this._AFRICAN;
            }
        }
        public string ASIAN
        {
            set
            {
                this._ASIAN = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ASIAN"));
            }
            get
            {
                return this._ASIAN;
            }
        }
        public string HAWAIIAN
        {
            set
            {
                this._HAWAIIAN = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HAWAIIAN"));
            }
            get
            {
                return this._HAWAIIAN;
            }
        }
        public string WHITEMAN
        {
            set
            {
                this._WHITEMAN = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WHITEMAN"));
            }
            get
            {
                return this._WHITEMAN;
            }
        }
        /// <summary>
        /// The question answers from TRANSFEREE through ALIENEXCEPTION are strings with no fixed
        /// vocabulary in this class. Code that acts on them must match the exact text the form
        /// layer writes, including case and spacing.
        /// </summary>
        public string TRANSFEREE
        {
            set
            {
                this._TRANSFEREE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TRANSFEREE"));
            }
            get
            {
                return this._TRANSFEREE;
            }
        }
        public string INDICTED
        {
            set
            {
                this._INDICTED = value;
                OnPropertyChanged(new PropertyChangedEventArgs("INDICTED"));
            }
            get
            {
                return this._INDICTED;
            }
        }
        public string FELON
        {
            set
            {
                this._FELON = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FELON"));
            }
            get
            {
                return this._FELON;
            }
        }
        public string FUGITIVE
        {
            set
            {
                this._FUGITIVE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FUGITIVE"));
            }
            get
            {
                return this._FUGITIVE;
            }
        }
        public string ADDICT
        {
            set
            {
                this._ADDICT = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ADDICT"));
            }
            get
            {
                return this._ADDICT;
            }
        }
        public string MENTAL
        {
            set
            {
                this._MENTAL = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MENTAL"));
            }
            get
            {
                return this._MENTAL;
            }
        }
        public string DISHONORABLE
        {
            set
            {
                this._DISHONORABLE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DISHONORABLE"));
            }
            get
            {
                return this._DISHONORABLE;
            }
        }
        public string STALKER
        {
            set
            {
                this._STALKER = value;
                OnPropertyChanged(new PropertyChangedEventArgs("STALKER"));
            }
            get
            {
                return this._STALKER;
            }
        }
        public string DOMESTIC
        {
            set
            {
                this._DOMESTIC = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DOMESTIC"));
            }
            get
            {
                return this._DOMESTIC;
            }
        }
        public string RENOUNCER
        {
            set
            {
                this._RENOUNCER = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RENOUNCER"));
            }
            get
            {
                return this._RENOUNCER;
            }
        }
        public string ILLEGALALIEN
        {
            set
            {
                this._ILLEGALALIEN = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ILLEGALALIEN"));
            }
            get
            {
                return this._ILLEGALALIEN;
            }
        }
        public string NONIMMIGRANTALIEN
        {
            set
            {
                this._NONIMMIGRANTALIEN = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NONIMMIGRANTALIEN"));
            }
            get
            {
                return this._NONIMMIGRANTALIEN;
            }
        }
        public string ALIENEXCEPTION
        {
            set
            {
                this._ALIENEXCEPTION = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ALIENEXCEPTION"));
            }
            get
            {
                return this._ALIENEXCEPTION;
            }
        }
        /// <summary>
        /// RESIDENCESTATE is text with no link to the STATE field of either address. The two can
        /// differ and are not compared here.
        /// </summary>
        public string RESIDENCESTATE
        {
            set
            {
                this._RESIDENCESTATE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RESIDENCESTATE"));
            }
            get
            {
                return this._RESIDENCESTATE;
            }
        }
        /// <summary>
        /// USCITIZEN and OTHERCITIZEN are separate answers, and nothing here stops both, or
        /// neither, from being filled. OTHERCOUNTRY is kept even when OTHERCITIZEN is empty.
        /// </summary>
        public string USCITIZEN
        {
            set
            {
                this._USCITIZEN = value;
                OnPropertyChanged(new PropertyChangedEventArgs("USCITIZEN"));
            }
            get
            {
                return this._USCITIZEN;
            }
        }
        public string OTHERCITIZEN
        {
            set
            {
                this._OTHERCITIZEN = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OTHERCITIZEN"));
            }
            get
            {
                return this._OTHERCITIZEN;
            }
        }
        public string OTHERCOUNTRY
        {
            set
            {
                this._OTHERCOUNTRY = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OTHERCOUNTRY"));
            }
            get
            {
                return this._OTHERCOUNTRY;
            }
        }
        /// <summary>
        /// Text, so any letters, dashes or leading zeros in the number are stored exactly as
        /// entered.
        /// </summary>
        public string ALIENNUMBER
        {
            set
            {
                this._ALIENNUMBER = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ALIENNUMBER"));
            }
            get
            {
                return this._ALIENNUMBER;
            }
        }
        /// <summary>
        /// Unlike BUYERSTARTTIME, the dealer start time is nullable, so an untouched dealer section
        /// reads null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? DEALERSTARTTIME
        {
            set
            {
                this._DEALERSTARTTIME = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DEALERSTARTTIME"));
            }
            get
            {
                return this._DEALERSTARTTIME;
            }
        }
        public DateTime? DEALERTIMESTAMP
        {
            set
            {
                this._DEALERTIMESTAMP = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DEALERTIMESTAMP"));
            }
            get
            {
                return this._DEALERTIMESTAMP;
            }
        }
        /// <summary>
        /// HANDGUN, LONGGUN and OTHERGUN are independent strings, so more than one of them can be
        /// marked on the same record.
        /// </summary>
        public string HANDGUN
        {
            set
            {
                this._HANDGUN = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HANDGUN"));
            }
            get
            {
                return this._HANDGUN;
            }
        }
        public string LONGGUN
        {
            set
            {
                this._LONGGUN = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LONGGUN"));
            }
            get
            {
                return this._LONGGUN;
            }
        }
        public string OTHERGUN
        {
            set
            {
                this._OTHERGUN = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OTHERGUN"));
            }
            get
            {
                return this._OTHERGUN;
            }
        }
        /// <summary>
        /// GSNAME, GSSTATE and GSCITY are written and read separately. Nothing here requires the
        /// three to be filled together.
        /// </summary>
        public string GSNAME
        {
            set
            {
                this._GSNAME = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GSNAME"));
            }
            get
            {
                return this._GSNAME;
            }
        }
        public string GSSTATE
        {
            set
            {
                this._GSSTATE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GSSTATE"));
            }
            get
            {
                return this._GSSTATE;
            }
        }
        public string GSCITY
        {
            set
            {
                this._GSCITY = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GSCITY"));
            }
            get
            {
                return this._GSCITY;
            }
        }
        /// <summary>
        /// The identification fields from ISSUEAUTHORITY to IDEXPIRATION are all text. IDEXPIRATION
        /// is a string, so comparing it with today's date needs parsing by the caller.
        /// </summary>
        public string ISSUEAUTHORITY
        {
            set
            {
                this._ISSUEAUTHORITY = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ISSUEAUTHORITY"));
            }
            get
            {
                return this._ISSUEAUTHORITY;
            }
        }
        public string IDTYPE
        {
            set
            {
                this._IDTYPE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IDTYPE"));
            }
            get
            {
                return this._IDTYPE;
            }
        }
        public string IDNUMBER
        {
            set
            {
                this._IDNUMBER = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IDNUMBER"));
            }
            get
            {
                return this._IDNUMBER;
            }
        }
        public string IDEXPIRATION
        {
            set
            {
                this._IDEXPIRATION = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IDEXPIRATION"));
            }
            get
            {
                return this._IDEXPIRATION;
            }
        }
        /// <summary>
        /// ALTERNATEDOC is stored independently of the A90DOC slots below. Setting it neither fills
        /// nor clears them.
        /// </summary>
        public string ALTERNATEDOC
        {
            set
            {
                this._ALTERNATEDOC = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ALTERNATEDOC"));
            }
            get
            {
                return this._ALTERNATEDOC;
            }
        }
        /// <summary>
        /// The A90DOC fields form three slots, each a pair of a TYPE string and a DATES string.
        /// DATES is one string per slot, so more than one date in a slot is just text in whatever
        /// layout the caller chooses.
        /// </summary>
        public string A90DOC1TYPE
        {
            set
            {
                this._A90DOC1TYPE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("A90DOC1TYPE"));
            }
            get
            {
                return this._A90DOC1TYPE;
            }
        }
        public string A90DOC1DATES
        {
            set
            {
                this._A90DOC1DATES = value;
                OnPropertyChanged(new PropertyChangedEventArgs("A90DOC1DATES"));
            }
            get
            {
                return this._A90DOC1DATES;
            }
        }
        public string A90DOC2TYPE
        {

            set
            {
                this._A90DOC2TYPE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("A90DOC2TYPE"));
            }
            get
            {
                return this._A90DOC2TYPE;
            }
        }
        public string A90DOC2DATES
        {
            set
            {
                this._A90DOC2DATES = value;
                OnPropertyChanged(new PropertyChangedEventArgs("A90DOC2DATES"));
            }
            get
            {
                return this._A90DOC2DATES;
            }
        }
        public string A90DOC3TYPE
        {
            set
            {
                this._A90DOC3TYPE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("A90DOC3TYPE"));
            }
            get
            {
                return this._A90DOC3TYPE;
            }
        }
        public string A90DOC3DATES
        {
            set
            {
                this._A90DOC3DATES = value;
                OnPropertyChanged(new PropertyChangedEventArgs("A90DOC3DATES"));
            }
            get
            {
                return this._A90DOC3DATES;
            }
        }
        /// <summary>
        /// Independent of ALIENEXCEPTION above. Both are free text and can hold values at the same
        /// time.
        /// </summary>
        public string NONALIENEXCEPTION
        {
            set
            {
                this._NONALIENEXCEPTION = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NONALIENEXCEPTION"));
            }
            get
            {
                return this._NONALIENEXCEPTION;
            }
        }
        /// <summary>
        /// NONICSNFA and NONICSPERMIT are separate strings. The PERMIT fields that follow are kept
        /// whatever these two hold.
        /// </summary>
        public string NONICSNFA
        {
            set
            {
                this._NONICSNFA = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NONICSNFA"));
            }
            get
            {
                return this._NONICSNFA;
            }
        }
        public string NONICSPERMIT
        {
            set
            {
                this._NONICSPERMIT = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NONICSPERMIT"));
            }
            get
            {
                return this._NONICSPERMIT;
            }
        }
        /// <summary>
        /// The permit fields from PERMITSTATE to PERMITEXPIRATION are text. PERMITISSUANCE and
        /// PERMITEXPIRATION are strings, not dates, so no ordering between them is checked.
        /// </summary>
        public string PERMITSTATE
        {
            set
            {
                this._PERMITSTATE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PERMITSTATE"));
            }
            get
            {
                return this._PERMITSTATE;
            }
        }
        public string PERMITTYPE
        {

            set
            {
                this._PERMITTYPE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PERMITTYPE"));
            }
            get
            {
                return this._PERMITTYPE;
            }
        }
        public string PERMITNUMBER
        {

            set
            {
                this._PERMITNUMBER = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PERMITNUMBER"));
            }
            get
            {
                return this._PERMITNUMBER;
            }
        }
        public string PERMITISSUANCE
        {

            set
            {
                this._PERMITISSUANCE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PERMITISSUANCE"));
            }
            get
            {
                return this._PERMITISSUANCE;
            }
        }
        public string PERMITEXPIRATION
        {

            set
            {
                this._PERMITEXPIRATION = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PERMITEXPIRATION"));
            }
            get
            {
                return this._PERMITEXPIRATION;
            }
        }
        /// <summary>
        /// Free text with no fixed values in this class.
        /// </summary>
        public string PAWN
        {
            set
            {
                this._PAWN = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PAWN"));
            }
            get
            {
                return this._PAWN;
            }
        }
        /// <summary>
        /// Free-form note text, stored without any length limit in this class.
        /// </summary>
        public string FFLNOTE
        {
            set
            {
                this._FFLNOTE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FFLNOTE"));
            }
            get
            {
                return this._FFLNOTE;
            }
        }
        /// <summary>
        /// XSERIALNUMBER, XNAME and XTITLE are three independent strings. Nothing here requires
        /// them to be filled together.
        /// </summary>
        public string XSERIALNUMBER
        {
            set
            {
                this._XSERIALNUMBER = value;
                OnPropertyChanged(new PropertyChangedEventArgs("XSERIALNUMBER"));
            }
            get
            {
                return this._XSERIALNUMBER;
            }
        }
        public string XNAME
        {
            set
            {
                this._XNAME = value;
                OnPropertyChanged(new PropertyChangedEventArgs("XNAME"));
            }
            get
            {
                return this._XNAME;
            }
        }
        public string XTITLE
        {
            set
            {
                this._XTITLE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("XTITLE"));
            }
            get
            {
                return this._XTITLE;
            }
        }
        /// <summary>
        /// IsHistory compares this text against two exact disposition constants, so a value with different case
        /// or spacing counts as not approved. Setting it raises a notification for DISPOSITION
        /// only, so a view bound to IsHistory is not told that the flag may have changed.
        /// </summary>
        public string DISPOSITION
        {
            set
            {
                this._DISPOSITION = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DISPOSITION"));
            }
            get
            {
                return this._DISPOSITION;
            }
        }
        /// <summary>
        /// Nullable and set on its own. Assigning DISPOSITION does not stamp this date.
        /// </summary>
        public DateTime? DISPOSITIONDATE
        {
            set
            {
                this._DISPOSITIONDATE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DISPOSITIONDATE"));
            }
            get
            {
                return this._DISPOSITIONDATE;
            }
        }
        /// <summary>
        /// Text, so a code with leading zeros or letters is kept exactly as received.
        /// </summary>
        public string NICSCODE
        {
            set
            {
                this._NICSCODE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NICSCODE"));
            }
            get
            {
                return this._NICSCODE;
            }
        }
        /// <summary>
        /// EMAILADDR and PHONENO are free text with no format checks, so any punctuation the caller
        /// types is stored.
        /// </summary>
        public string EMAILADDR
        {
            set
            {
                this._EMAILADDR = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EMAILADDR"));
            }
            get
            {
                return this._EMAILADDR;
            }
        }
        public string PHONENO
        {
            set
            {
                this._PHONENO = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PHONENO"));
            }
            get
            {
                return this._PHONENO;
            }
        }
        /// <summary>
        /// RESERVED1 and RESERVED2 are plain text with the same notify-on-set behaviour as the
        /// other fields.
        /// </summary>
        public string RESERVED1
        {
            set
            {
                this._RESERVED1 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RESERVED1"));
            }
            get
            {
                return this._RESERVED1;
            }
        }
        public string RESERVED2
        {
            set
            {
                this._RESERVED2 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RESERVED2"));
            }
            get
            {
                return this._RESERVED2;
            }
        }
        /// <summary>
        /// Written independently of the Customer navigation property. Assigning one does not change
        /// the other in this class, so callers that change the customer must keep both consistent.
        /// </summary>
        public int CustomerID
        {
            set
            {
                this._CustomerID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerID"));
            }
            get
            {
                return this._CustomerID;
            }
        }
        /// <summary>
        /// Separate from BIRTHCOUNTRY and OTHERCOUNTRY, with no link between them.
        /// </summary>
        public string Country
        {
            set
            {
                this._Country = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Country"));
            }
            get
            {
                return this._Country;
            }
        }
        /// <summary>
        /// Defaults to false until assigned.
        /// </summary>
        public bool PrivateTransfer
        {
            set
            {
                this._PrivateTransfer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PrivateTransfer"));
            }
            get
            {
                return this._PrivateTransfer;
            }
        }
        /// <summary>
        /// A byte, so it holds 0 to 255 and reads 0 until set. An int value must be cast before
        /// assignment.
        /// </summary>
        public byte Version
        {
            set
            {
                this._Version = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Version"));
            }
            get
            {
                return this._Version;
            }
        }
        /// <summary>
        /// A byte like Version, defaulting to 0.
        /// </summary>
        public byte Suffix
        {
            set
            {
                this._Suffix = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Suffix"));
            }
            get
            {
                return this._Suffix;
            }
        }
        /// <summary>
        /// Holds the buyer signature as base64 text of serialized strokes, written by
        /// SignatureStrokeCollection when Signature is Certification. Setting it directly skips that
        /// encoding, so the text must be base64 of stroke data; otherwise reading the strokes logs
        /// an exception and yields an empty collection.
        /// </summary>
        public string CertificationSignature
        {
            set
            {
                this._CertificationSignature = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CertificationSignature"));
            }
            get
            {
                return this._CertificationSignature;
            }
        }
        /// <summary>
        /// Not touched by the stroke setter, so storing a buyer signature does not date it; callers
        /// set this themselves.
        /// </summary>
        public DateTime? CertificationDate
        {
            set
            {
                this._CertificationDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CertificationDate"));
            }
            get
            {
                return this._CertificationDate;
            }
        }
        /// <summary>
        /// Nullable and independent of CertificationDate and the response dates.
        /// </summary>
        public DateTime? TransmittedDate
        {
            set
            {
                this._TransmittedDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransmittedDate"));
            }
            get
            {
                return this._TransmittedDate;
            }
        }
        /// <summary>
        /// The three response codes are bytes that default to 0, each paired with its own nullable
        /// date. Changing a code never sets its date, so callers write both.
        /// </summary>
        public byte FirstResponse
        {
            set
            {
                this._FirstResponse = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FirstResponse"));
            }
            get
            {
                return this._FirstResponse;
            }
        }
        public DateTime? FirstResponseDate
        {
            set
            {
                this._FirstResponseDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FirstResponseDate"));
            }
            get
            {
                return this._FirstResponseDate;
            }
        }
        public byte SecondResponse
        {
            set
            {
                this._SecondResponse = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SecondResponse"));
            }
            get
            {
                return this._SecondResponse;
            }
        }
        public DateTime? SecondResponseDate
        {
            set
            {
                this._SecondResponseDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SecondResponseDate"));
            }
            get
            {
                return this._SecondResponseDate;
            }
        }
        /// <summary>
        /// A flag set on its own. Changing it does not alter any of the response codes or dates.
        /// </summary>
        public bool Overturned
        {
            set
            {
                this._Overturned = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Overturned"));
            }
            get
            {
                return this._Overturned;
            }
        }
        public byte ThirdResponse
        {
            set
            {
                this._ThirdResponse = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ThirdResponse"));
            }
            get
            {
                return this._ThirdResponse;
            }
        }
        public DateTime? ThirdResponseDate
        {
            set
            {
                this._ThirdResponseDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ThirdResponseDate"));
            }
            get
            {
                return this._ThirdResponseDate;
            }
        }
        /// <summary>
        /// Plain text, independent of SellerSignature, which holds stroke data rather than a name.
        /// </summary>
        public string FFLEmployee
        {
            set
            {
                this._FFLEmployee = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FFLEmployee"));
            }
            get
            {
                return this._FFLEmployee;
            }
        }
        /// <summary>
        /// Stores the strokes for the Sellers case of Signature in the same base64 form as
        /// CertificationSignature. An empty string is the cleared state that the stroke setter
        /// writes.
        /// </summary>
        public string SellerSignature
        {
            set
            {
                this._SellerSignature = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SellerSignature"));
            }
            get
            {
                return this._SellerSignature;
            }
        }
        /// <summary>
        /// NICSExaminerName and NICSExaminerNumber are both text and are set independently of each
        /// other and of the response fields.
        /// </summary>
        public string NICSExaminerName
        {
            set
            {
                this._NICSExaminerName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NICSExaminerName"));
            }
            get
            {
                return this._NICSExaminerName;
            }
        }
        public string NICSExaminerNumber
        {
            set
            {
                this._NICSExaminerNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NICSExaminerNumber"));
            }
            get
            {
                return this._NICSExaminerNumber;
            }
        }
        /// <summary>
        /// Stores the strokes for the Recertification case of Signature in the same base64 form as the
        /// other two signature fields.
        /// </summary>
        public string RecertificationSignature
        {
            set
            {
                this._RecertificationSignature = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RecertificationSignature"));
            }
            get
            {
                return this._RecertificationSignature;
            }
        }
        /// <summary>
        /// Like CertificationDate, this date is not set when the recertification strokes are
        /// stored.
        /// </summary>
        public DateTime? RecertificationDate
        {
            set
            {
                this._RecertificationDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RecertificationDate"));
            }
            get
            {
                return this._RecertificationDate;
            }
        }
        /// <summary>
        /// IsReviewComplete, ReviewDate and AuditorName are set separately. Marking the review
        /// complete does not stamp ReviewDate or clear IsReviewNeeded.
        /// </summary>
        public bool IsReviewComplete
        {
            set
            {
                this._IsReviewComplete = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsReviewComplete"));
            }
            get
            {
                return this._IsReviewComplete;
            }
        }
        public DateTime? ReviewDate
        {
            set
            {
                this._ReviewDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReviewDate"));
            }
            get
            {
                return this._ReviewDate;
            }
        }
        public string AuditorName
        {
            set
            {
                this._AuditorName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AuditorName"));
            }
            get
            {
                return this._AuditorName;
            }
        }
        /// <summary>
        /// The dealer's trade name, address parts and number are held on the record itself as text.
        /// Nothing in this class refreshes them from another source.
        /// </summary>
        public string TradeName
        {
            set
            {
                this._TradeName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TradeName"));
            }
            get
            {
                return this._TradeName;
            }
        }
        public string FFLAddress
        {
            set
            {
                this._FFLAddress = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FFLAddress"));
            }
            get
            {
                return this._FFLAddress;
            }
        }
        public string FFLCity
        {
            set
            {
                this._FFLCity = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FFLCity"));
            }
            get
            {
                return this._FFLCity;
            }
        }
        public string FFLState
        {
            set
            {
                this._FFLState = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FFLState"));
            }
            get
            {
                return this._FFLState;
            }
        }
        public string FFLZip
        {
            set
            {
                this._FFLZip = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FFLZip"));
            }
            get
            {
                return this._FFLZip;
            }
        }
        public string FFLNumber
        {
            set
            {
                this._FFLNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FFLNumber"));
            }
            get
            {
                return this._FFLNumber;
            }
        }
        /// <summary>
        /// Nullable, so null is distinct from 0. It is stored without any comparison to E4473ID.
        /// </summary>
        public long? CurrentE4473Id
        {
            set
            {
                this._CurrentE4473Id = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CurrentE4473Id"));
            }
            get
            {
                return this._CurrentE4473Id;
            }
        }
        /// <summary>
        /// Defaults to false. It is not derived from IsReviewComplete or from the E4473Review
        /// collection.
        /// </summary>
        public bool IsReviewNeeded
        {
            set
            {
                this._IsReviewNeeded = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsReviewNeeded"));
            }
            get
            {
                return this._IsReviewNeeded;
            }
        }

        #endregion

        #region  public collection related properties
        /// <summary>
        /// The collections and Customer are virtual, which lets Entity Framework proxies override
        /// them for lazy loading. The getter creates an empty HashSet the first time it is read, so
        /// callers can add items without a null check. That creation raises no PropertyChanged, and
        /// assigning null through the setter only means the next read creates a fresh empty set.
        /// </summary>
        public virtual ICollection<E4473Items> E4473Items
        {
            get
            {
                if (this._E4473Items == null)
                {
                    this._E4473Items = new HashSet<E4473Items>();
                }
                return this._E4473Items;
            }
            set
            {
                this._E4473Items = value;
                OnPropertyChanged(new PropertyChangedEventArgs("E4473Items"));
            }
        }
        /// <summary>
        /// Unlike the collections, no default object is created here, so Customer reads null until
        /// it is assigned or loaded.
        /// </summary>
        public virtual Customer Customer
        {
            get
            {
                return _Customer;
            }
            set
            {
                _Customer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Customer"));
            }
        }

        /// <summary>
        /// Follows the same lazy-creation rule as E4473Items: reading it never yields null, even
        /// after null has been assigned.
        /// </summary>
        public virtual ICollection<GunsmithFirearmInventory> GunsmithFirearmInventories
        {
            get
            {
                if (_GunsmithFirearmInventories == null)
                {
                    this._GunsmithFirearmInventories = new HashSet<GunsmithFirearmInventory>();
                }
                return this._GunsmithFirearmInventories;
            }
            set
            {
                this._GunsmithFirearmInventories = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GunsmithFirearmInventories"));
            }
        }
        public virtual ICollection<OutboundFirearm> OutboundFirearms
        {
            get
            {
                if (this._OutboundFirearms == null)
                {
                    this._OutboundFirearms = new HashSet<OutboundFirearm>();
                }
                return this._OutboundFirearms;
            }
            set
            {
                this._OutboundFirearms = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OutboundFirearms"));
            }
        }
        public virtual ICollection<NicsECheckLog> NicsECheckLogs
        {
            get
            {
                if (this._NicsECheckLogs == null)
                {
                    this._NicsECheckLogs = new HashSet<NicsECheckLog>();
                }
                return this._NicsECheckLogs;
            }
            set
            {
                this._NicsECheckLogs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NicsECheckLogs"));
            }
        }

        public virtual ICollection<E4473Attachment> E4473Attachment
        {
            get
            {
                if (this._E4473Attachment == null)
                {
                    this._E4473Attachment = new HashSet<E4473Attachment>();
                }
                return this._E4473Attachment;
            }
            set
            {
                this._E4473Attachment = value;
                OnPropertyChanged(new PropertyChangedEventArgs("E4473Attachment"));
            }
        }

        /// <summary>
        /// Kept apart from IsReviewComplete and IsReviewNeeded. Adding or removing entries here
        /// changes neither flag.
        /// </summary>
        public virtual ICollection<E4473Review> E4473Review
        {
            get
            {
                if (this._E4473Review == null)
                {
                    this._E4473Review = new HashSet<E4473Review>();
                }
                return this._E4473Review;
            }
            set
            {
                this._E4473Review = value;
                OnPropertyChanged(new PropertyChangedEventArgs("E4473Review"));
            }
        }

        /// <summary>
        /// Kept apart from AuditorName. Entries added here do not set that name.
        /// </summary>
        public virtual ICollection<E4473Audit> E4473Audit
        {
            get
            {
                if (this._E4473Audit == null)
                {
                    this._E4473Audit = new HashSet<E4473Audit>();
                }
                return this._E4473Audit;
            }
            set
            {
                this._E4473Audit = value;
                OnPropertyChanged(new PropertyChangedEventArgs("E4473Audit"));
            }
        }

        #endregion

        #region private instance variables


        /// <summary>
        /// Text fields start as string.Empty and nullable dates and numbers as null. The remaining
        /// value types start at their defaults: 0 for numbers, false for flags and
        /// DateTime.MinValue for _BUYERSTARTTIME.
        /// </summary>
        private long _E4473ID;
        private int _CompanyID;
        private int _StoreID;
        private string _SESSIONID = string.Empty;
        private DateTime _BUYERSTARTTIME;
        private DateTime? _BUYERTIMESTAMP = null;
        private string _FIRSTNAME = string.Empty;
        private string _MIDDLENAME = string.Empty;
        private string _LASTNAME = string.Empty;
        private string _SOCIAL = string.Empty;
        private string _UPIN = string.Empty;
        private string _STREETADDRESS = string.Empty;
        private string _CITY = string.Empty;
        private string _COUNTY = string.Empty;
        private string _STATE = string.Empty;
        private string _ZIPCODE = string.Empty;
        private string _DUTYSTREETADDRESS = string.Empty;
        private string _DUTYCITY = string.Empty;
        private string _DUTYCOUNTY = string.Empty;
        private string _DUTYSTATE = string.Empty;
        private string _DUTYZIPCODE = string.Empty;
        private string _BIRTHDATE = string.Empty;
        private string _BIRTHSTATE = string.Empty;
        private string _BIRTHCITY = string.Empty;
        private string _BIRTHCOUNTRY = string.Empty;
        private string _GENDER = string.Empty;
        private int? _HEIGHTFT;
        private int? _HEIGHTIN;
        private int? _WEIGHT;
        private string _INDIAN = string.Empty;
        private string _LATINO = string.Empty;
        private string _AFRICAN = string.Empty;
        private string _ASIAN = string.Empty;
        private string _HAWAIIAN = string.Empty;
        private string _WHITEMAN = string.Empty;
        private string _TRANSFEREE = string.Empty;
        private string _INDICTED = string.Empty;
        private string _FELON = string.Empty;
        private string _FUGITIVE = string.Empty;
        private string _ADDICT = string.Empty;
        private string _MENTAL = string.Empty;
        private string _DISHONORABLE = string.Empty;
        private string _STALKER = string.Empty;
        private string _DOMESTIC = string.Empty;
        private string _RENOUNCER = string.Empty;
        private string _ILLEGALALIEN = string.Empty;
        private string _NONIMMIGRANTALIEN = string.Empty;
        private string _ALIENEXCEPTION = string.Empty;
        private string _RESIDENCESTATE = string.Empty;
        private string _USCITIZEN = string.Empty;
        private string _OTHERCITIZEN = string.Empty;
        private string _OTHERCOUNTRY = string.Empty;
        private string _ALIENNUMBER = string.Empty;
        private DateTime? _DEALERSTARTTIME = null;
        private DateTime? _DEALERTIMESTAMP = null;
        private string _HANDGUN = string.Empty;
        private string _LONGGUN = string.Empty;
        private string _OTHERGUN = string.Empty;
        private string _GSNAME = string.Empty;
        private string _GSSTATE = string.Empty;
        private string _GSCITY = string.Empty;
        private string _ISSUEAUTHORITY = string.Empty;
        private string _IDTYPE = string.Empty;
        private string _IDNUMBER = string.Empty;
        private string _IDEXPIRATION = string.Empty;
        private string _ALTERNATEDOC = string.Empty;
        private string _A90DOC1TYPE = string.Empty;
        private string _A90DOC1DATES = string.Empty;
        private string _A90DOC2TYPE = string.Empty;
        private string _A90DOC2DATES = string.Empty;
        private string _A90DOC3TYPE = string.Empty;
        private string _A90DOC3DATES = string.Empty;
        private string _NONALIENEXCEPTION = string.Empty;
        private string _NONICSNFA = string.Empty;
        private string _NONICSPERMIT = string.Empty;
        private string _PERMITSTATE = string.Empty;
        private string _PERMITTYPE = string.Empty;
        private string _PERMITNUMBER = string.Empty;
        private string _PERMITISSUANCE = string.Empty;
        private string _PERMITEXPIRATION = string.Empty;
        private string _PAWN = string.Empty;
        private string _FFLNOTE = string.Empty;
        private string _XSERIALNUMBER = string.Empty;
        private string _XNAME = string.Empty;
        private string _XTITLE = string.Empty;
        private string _DISPOSITION = string.Empty;
        private DateTime? _DISPOSITIONDATE = null;
        private string _NICSCODE = string.Empty;
        private string _EMAILADDR = string.Empty;
        private string _PHONENO = string.Empty;
        private string _RESERVED1 = string.Empty;
        private string _RESERVED2 = string.Empty;
        private int _CustomerID;
        private string _Country = string.Empty;
        private bool _PrivateTransfer;
        private byte _Version;
        private byte _Suffix;
        private string _CertificationSignature = string.Empty;
        private DateTime? _CertificationDate;
        private DateTime? _TransmittedDate;
        private byte _FirstResponse;
        private DateTime? _FirstResponseDate;
        private byte _SecondResponse;
        private DateTime? _SecondResponseDate;
        private bool _Overturned;
        private byte _ThirdResponse;
        private DateTime? _ThirdResponseDate;
        private DateTime? _RecertificationDate;
        private bool _IsReviewComplete;
        private DateTime? _ReviewDate;
        private long? _CurrentE4473Id;
        private bool _IsReviewNeeded;


        /// <summary>
        /// Collection fields start null on purpose. The getters replace null with an empty set on
        /// first read, while _Customer stays null.
        /// </summary>
        private ICollection<E4473Items> _E4473Items;
        private Customer _Customer;
        private ICollection<GunsmithFirearmInventory> _GunsmithFirearmInventories;
        private ICollection<OutboundFirearm> _OutboundFirearms;
        private ICollection<NicsECheckLog> _NicsECheckLogs;
        private ICollection<E4473Attachment> _E4473Attachment;
        private ICollection<E4473Review> _E4473Review;
        private ICollection<E4473Audit> _E4473Audit;
        /// <summary>
        /// These dealer, signature and audit fields follow the same convention as the text fields
        /// above and start empty rather than null.
        /// </summary>
        private string _FFLEmployee = string.Empty;
        private string _SellerSignature = string.Empty;
        private string _NICSExaminerName = string.Empty;
        private string _NICSExaminerNumber = string.Empty;
        private string _RecertificationSignature = string.Empty;
        private string _AuditorName = string.Empty;
        private string _TradeName = string.Empty;
        private string _FFLAddress = string.Empty;
        private string _FFLCity = string.Empty;
        private string _FFLState = string.Empty;
        private string _FFLZip = string.Empty;
        private string _FFLNumber = string.Empty;

        #endregion

        /// <summary>
        /// An auto-property with no backing field above and no PropertyChanged. It does not affect
        /// which signature is decoded or encoded; only Signature does that.
        /// </summary>
        public bool IsCertificationSignature { get; set; }

        /// <summary>
        /// Selects which stored signature text SignatureStrokeCollection and SignatureBitmapStream
        /// work on. It is an auto-property that raises nothing, so changing it does not tell bound
        /// views that the strokes or bitmap now come from another field. A value matching none of
        /// the three cases makes the stroke getter return an empty collection and the setter do
        /// nothing.
        /// </summary>
        public AxisBusinessService.Model.Enums.Signature4473 Signature { get; set; }

        /// <summary>
        /// Computed on each read, not stored. For example, DISPOSITION = "NICS APPROVED" gives
        /// true, "Nics Approved" gives false, and null gives false without an exception because
        /// string equality treats null as unequal.
        /// </summary>
        public bool IsHistory
        {
            get { return DISPOSITION == AxisConstantLibrary.E4473DispositionStatus.NicsApproved || DISPOSITION == AxisConstantLibrary.E4473DispositionStatus.DealerApproved; }
        }

        /// <summary>
        /// Each read renders again and returns a new stream that the caller owns and should
        /// dispose. The result is an empty stream when the selected signature text is null, holds
        /// no strokes, or fails to decode. Otherwise it is a BMP cropped to the strokes' bounding
        /// box on a white background.
        /// </summary>
        public System.IO.Stream SignatureBitmapStream
        {
            get
            {
                // Created before any check, so every path returns a stream and never null.
                Stream bmpStream = new MemoryStream();
                // Null only when the selected signature field is null. A decoding failure gives an
                // empty collection instead, which the bounds test below catches.
                if (SignatureStrokeCollection != null)
                {
                    // Each reference to SignatureStrokeCollection decodes the stored text again
                    // and gets a separate collection. The one drawn later has the same content as
                    // the one measured here because the stored text does not change in between.
                    var bound = SignatureStrokeCollection.GetBounds();
                    // GetBounds returns Rect.Empty for a collection with no strokes, so a cleared
                    // signature returns the still-empty stream rather than trying to build a
                    // zero-sized bitmap.
                    if (bound == Rect.Empty)
                    {
                        return bmpStream;
                    }
                    var visual = new DrawingVisual();

                    // Drawing commands go into the visual's content only after the context is
                    // closed further down, so Close must come before Render.
                    var context = visual.RenderOpen();

                    // Shifts the bounding box to the origin so the bitmap is cropped to the ink.
                    // For example, bounds at X = 40, Y = 25 are moved by (-40, -25), so the box's
                    // top-left corner lands at pixel (0, 0).
                    context.PushTransform(new TranslateTransform(-bound.X, -bound.Y));

                    var brush = Brushes.White;

                    // Drawn first, under the same transform as the strokes, so the cropped area
                    // has a white background rather than transparent pixels, and the strokes drawn
                    // next sit on top of it.
                    context.DrawRectangle(brush, null, bound);

                    // Each stroke is drawn with its own stored drawing attributes, so colour and
                    // thickness come from the serialized data, not from this class.
                    SignatureStrokeCollection.Draw(context);

                    context.Close();

                    // At 96 DPI one device-independent unit equals one pixel. The casts truncate,
                    // so bounds 300.6 by 80.2 give a 300 by 80 bitmap and the fractional edge is
                    // dropped.
                    var bmp = new RenderTargetBitmap((int)bound.Width, (int)bound.Height, 96, 96, PixelFormats.Default);

                    bmp.Render(visual);

                    var encoder = new BmpBitmapEncoder();

                    encoder.Frames.Add(BitmapFrame.Create(bmp));

                    // Writes the BMP through the stream, leaving its Position after the last
                    // written byte. A reader must seek back to 0 before reading the image.
                    encoder.Save(bmpStream);
                }
                return bmpStream;
            }
        }

        /// <summary>
        /// The getter decodes the text field chosen by Signature into a new StrokeCollection on
        /// every read. Changes made to the returned collection are not stored until it is assigned
        /// back through the setter, which re-encodes it into the same field.
        /// </summary>
        public StrokeCollection SignatureStrokeCollection
        {
            get
            {
                // The fallback result: a case that matches none of the three signatures, text that
                // decodes to no bytes, and a failed decode all end with an empty collection.
                var strokes = new StrokeCollection();
                try
                {
                    // Starts with zero length so that, when Signature matches no case, the decode
                    // step below is skipped.
                    byte[] signatureBytes = new byte[0];

                    switch (Signature)
                    {
                        case AxisBusinessService.Model.Enums.Signature4473.Certification:
                            // A null field gives null, not an empty collection, so callers must
                            // handle both. SignatureBitmapStream treats null and empty the same
                            // way.
                            if (CertificationSignature == null)
                            {
                                return null;
                            }
                            // FromBase64String ignores the line breaks the setter inserts, so text
                            // written by the setter decodes back to the same bytes. Text that is
                            // not base64 throws a FormatException, which the catch below handles.
                            signatureBytes = Convert.FromBase64String(CertificationSignature);
                            break;

                        case AxisBusinessService.Model.Enums.Signature4473.Sellers:
                            if (SellerSignature == null)
                            {
                                return null;
                            }
                            signatureBytes = Convert.FromBase64String(SellerSignature);
                            break;

                        case AxisBusinessService.Model.Enums.Signature4473.Recertification:
                            if (RecertificationSignature == null)
                            {
                                return null;
                            }
                            signatureBytes = Convert.FromBase64String(RecertificationSignature);
                            break;
                    }

                    // Zero bytes means a cleared signature, so no parse is attempted and the empty
                    // collection is returned.
                    if (signatureBytes.Length != 0)
                    {
                        using (var stream = new MemoryStream())
                        {
                            stream.Write(signatureBytes, 0, signatureBytes.Length);
                            // Writing leaves the position at the end, and the StrokeCollection
                            // constructor reads from the current position, so the stream is
                            // rewound first.
                            stream.Position = 0;

                            // Parses the bytes as Ink Serialized Format. Bytes that are valid
                            // base64 but not stroke data throw here and are handled by the catch.
                            strokes = new StrokeCollection(stream);
                        }
                    }
                }
                catch (Exception exc)
                {
                    // Decode and parse failures are logged and swallowed, so reading this property
                    // does not throw for bad stored text. Callers see an empty collection, the
                    // same as for a cleared signature.
                    LogManager.WriteException(exc, "Exception Occurred:");
                    strokes = new StrokeCollection();
                }

                return strokes;
            }
            // The value must not be null, because Count is read without a check and a null value
            // throws there. Writing goes through the public signature properties, so their setters
            // raise PropertyChanged for the chosen field.
            set
            {
                if (value.Count > 0)
                {
                    using (var stream = new MemoryStream())
                    {
                        // Serializes the strokes in Ink Serialized Format, the same format the
                        // getter parses, which keeps a write followed by a read symmetrical.
                        value.Save(stream);
                        var data = stream.ToArray();

                        switch (Signature)
                        {
                            case AxisBusinessService.Model.Enums.Signature4473.Certification:
                                // InsertLineBreaks splits the base64 text into lines of 76
                                // characters. The decoder skips that whitespace, so round trips
                                // still match. For example, with Signature set to Sellers, assigning
                                // two strokes stores them in SellerSignature, and a later read
                                // with Sellers selected returns a collection of two strokes.
                                CertificationSignature = Convert.ToBase64String(data, Base64FormattingOptions.InsertLineBreaks);
                                break;

                            case AxisBusinessService.Model.Enums.Signature4473.Sellers:
                                SellerSignature = Convert.ToBase64String(data, Base64FormattingOptions.InsertLineBreaks);
                                break;

                            case AxisBusinessService.Model.Enums.Signature4473.Recertification:
                                RecertificationSignature = Convert.ToBase64String(data, Base64FormattingOptions.InsertLineBreaks);
                                break;
                        }
                    }
                }
                else
                {
                    // An empty collection clears only the field chosen by Signature, setting it to
                    // an empty string. Reading it back then gives an empty collection rather than
                    // null.
                    switch (Signature)
                    {
                        case AxisBusinessService.Model.Enums.Signature4473.Certification:
                            CertificationSignature = string.Empty;
                            break;

                        case AxisBusinessService.Model.Enums.Signature4473.Sellers:
                            SellerSignature = string.Empty;
                            break;

                        case AxisBusinessService.Model.Enums.Signature4473.Recertification:
                            RecertificationSignature = string.Empty;
                            break;
                    }
                }

            }
        }
    }
}

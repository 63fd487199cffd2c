/*
 * Holds one contact record as eleven independent string values, each kept in a private field and
 * exposed through a property with a plain getter and setter. Nothing is derived, checked or shared
 * between the values, so callers may set them in any order and read back exactly what they stored.
 * The only behaviour beyond storage is the trace output written when an instance is created.
 */
namespace TalraBex.Common.Email
{
    using System.Drawing.Printing;
    using TalraBex.Common;
    using TalraBex.Utils;
    using Microsoft.Office.Interop.Outlook;
    using TalraBex.Utils.Trace;

    /// <summary>
    /// ContactImport Class
    /// </summary>
    public class ContactImport
    {
        /// <summary>
        /// Every backing field starts as null because no initializer or constructor assigns it, so
        /// a getter returns null for any value not yet set.
        /// </summary>
        string mName;
        string mEmailAddress;
        string mDepartment;
        string mCompany;
        string mJobTitle;
        string mOfficePhone;
        string mMobilePhone;
        string mHomePhone;
        string mBusinessFax;
        string mBusinessAddress;
        string mHomeAddress;

        /// <summary>
        /// Creates an empty record; it assigns no field and only writes entry and exit trace
        /// messages at verbose level around its empty body.
        /// </summary>
        public ContactImport()
        {
            Trace.Write(eTraceLevel.VERBOSE,"Entry: ContactImport.ContactImport()");
            Trace.Write(eTraceLevel.VERBOSE,"Exit : ContactImport.ContactImport()");
        }
        /// <summary>
        /// The setter stores the value as given, including null or an empty string, with no
        /// trimming or format check.
        /// </summary>
        public string Name
        {
            get
            {
                return (mName);
            }

            set
            {
                mName = value;
            }
        }
        /// <summary>
        /// No check is made that the text looks like an email address; any string is kept
        /// unchanged.
        /// </summary>
        public string EmailAddress
        {
            get
            {
                return (mEmailAddress);
            }

            set
            {
                mEmailAddress = value;
            }
        }
        public string Department
        {
            get
            {
                return (mDepartment);
            }

            set
            {
                mDepartment = value;
            }
        }
        public string Company
        {
            get
            {
                return (mCompany);
            }

            set
            {
                mCompany = value;
            }
        }
        public string JobTitle
        {
            get
            {
                return (mJobTitle);
            }

            set
            {
                mJobTitle = value;
            }
        }
        public string OfficePhone
        {
            get
            {
                return (mOfficePhone);
            }

            set
            {
                mOfficePhone = value;
            }
        }
        public string MobilePhone
        {
            get
            {
                return (mMobilePhone);
            }

            set
            {
                mMobilePhone = value;
            }
        }
        public string HomePhone
        {
            get
            {
                return (mHomePhone);
            }

            set
            {
                mHomePhone = value;
            }
        }
        public string BusinessFax
        {
            get
            {
                return (mBusinessFax);
            }

            set
            {
                mBusinessFax = value;
            }
        }
        /// <summary>
        /// Each address is kept as one string rather than split into parts.
        /// </summary>
        public string BusinessAddress
        {
            get
            {
                return (mBusinessAddress);
            }

            set
            {
                mBusinessAddress = value;
            }
        }
        /// <summary>
        /// HomeAddress has its own field, so setting it never changes BusinessAddress.
        /// </summary>
        public string HomeAddress
        {
            get
            {
                return (mHomeAddress);
            }

            set
            {
                mHomeAddress = value;
            }
        }

    }
}

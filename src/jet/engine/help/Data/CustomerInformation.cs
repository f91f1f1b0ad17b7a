/*
 * Holds a requester's contact details as seven strings. Save and Load persist them through the
 * Serializer under fixed keys, and WriteSummary writes them as a labeled "[Customer Information]"
 * block of the summary text.
 */
using System;
using System.IO;

namespace jet.engine.help.Data
{
    public class CustomerInformation : ISerializer
    {
        /// <summary>
        /// Every field is saved and printed exactly as stored, with no trimming or validation.
        /// </summary>
        string m_name;
        string m_company;
        string m_jobTitle;
        string m_address;
        string m_email;
        string m_businessPhoneNumber;
        string m_mobilePhoneNumber;

        public string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }

        public string Company
        {
            get
            {
                return m_company;
            }
            set
            {
                m_company = value;
            }
        }
        public string JobTitle
        {
            get
            {
                return m_jobTitle;
            }
            set
            {
                m_jobTitle = value;
            }
        }
        public string Address
        {
            get
            {
                return m_address;
            }
            set
            {
                m_address = value;
            }
        }
        public string Email
        {
            get
            {
                return m_email;
            }
            set
            {
                m_email = value;
            }
        }
        public string BusinessPhoneNumber
        {
            get
            {
                return m_businessPhoneNumber;
            }
            set
            {
                m_businessPhoneNumber = value;
            }
        }
        public string MobilePhoneNumber
        {
            get
            {
                return m_mobilePhoneNumber;
            }
            set
            {
                m_mobilePhoneNumber = value;
            }
        }

        /// <summary>
        /// Starting from empty strings makes a fresh object match one loaded from a serializer that
        /// has none of the keys, because Load also defaults each missing key to an empty string.
        /// </summary>
        public CustomerInformation()
        {
            m_name = "";
            m_company = "";
            m_jobTitle = "";
            m_address = "";
            m_email = "";
            m_businessPhoneNumber = "";
            m_mobilePhoneNumber = "";
        }

        /// <summary>
        /// Each key here must match the key Load reads. If a key is renamed on only one side, Load
        /// falls back to an empty string for that field.
        /// </summary>
        public void Save(Serializer serializer)
        {
            serializer.Write("name", m_name);
            serializer.Write("company", m_company);
            serializer.Write("jobTitle", m_jobTitle);
            serializer.Write("address", m_address);
            serializer.Write("email", m_email);
            serializer.Write("businessPhoneNumber", m_businessPhoneNumber);
            serializer.Write("mobilePhoneNumber", m_mobilePhoneNumber);
        }

        /// <summary>
        /// Every field is overwritten, so values set before Load are lost even when their key is
        /// absent.
        /// </summary>
        public void Load(Serializer serializer)
        {
            m_name = serializer.Read("name", "");
            m_company = serializer.Read("company", "");
            m_jobTitle = serializer.Read("jobTitle", "");
            m_address = serializer.Read("address", "");
            m_email = serializer.Read("email", "");
            m_businessPhoneNumber = serializer.Read("businessPhoneNumber", "");
            m_mobilePhoneNumber = serializer.Read("mobilePhoneNumber", "");
        }   

        /// <summary>
        /// Writes a bracketed section header, then one labeled line per field in the same order as
        /// Save. For example, an empty email gives the line "e-mail Address: ".
        /// </summary>
        internal void WriteSummary(StreamWriter sw)
        {
            sw.WriteLine("[Customer Information]");
            sw.WriteLine(String.Format("Customer Name: {0}", m_name));
            sw.WriteLine(String.Format("Company Name: {0}", m_company));
            sw.WriteLine(String.Format("Job Title: {0}", m_jobTitle));
            sw.WriteLine(String.Format("Address: {0}", m_address));
            sw.WriteLine(String.Format("e-mail Address: {0}", m_email));
            sw.WriteLine(String.Format("Business Phone Number: {0}", m_businessPhoneNumber));
            sw.WriteLine(String.Format("Mobile Phone Number: {0}", m_mobilePhoneNumber));
        }
    }
}

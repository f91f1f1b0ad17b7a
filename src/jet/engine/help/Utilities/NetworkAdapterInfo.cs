/*
 * Holds the description, MAC address, DHCP flag, IP address, subnet mask and default gateway of
 * one network adapter as plain settable values.
 */
namespace jet.engine.help.Utilities
{
    /// <summary>
    /// No value is validated or parsed; addresses stay strings in whatever form the caller
    /// supplies.
    /// </summary>
    public class NetworkAdapterInfo
    {
        string m_description;
        string m_macAddress;
        /// <summary>
        /// Defaults to false, so an adapter that was never filled in reads as not using DHCP.
        /// </summary>
        bool m_dhcpEnabled;
        string m_ipAddress;
        string m_ipSubnetMask;
        string m_ipDefaultGateway;

        public string Description
        {
            get
            {
                return m_description;
            }
            set
            {
                m_description = value;
            }
        }

        public string MacAddress
        {
            get
            {
                return m_macAddress;
            }
            set
            {
                m_macAddress = value;
            }
        }

        public bool DhcpEnabled
        {
            get
            {
                return m_dhcpEnabled;
            }
            set
            {
                m_dhcpEnabled = value;
            }
        }

        public string IpAddress
        {
            get
            {
                return m_ipAddress;
            }
            set
            {
                m_ipAddress = value;
            }
        }
        
        public string IpSubnetMask
        {
            get
            {
                return m_ipSubnetMask;
            }
            set
            {
                m_ipSubnetMask = value;
            }
        }

        public string IpDefaultGateway
        {
            get
            {
                return m_ipDefaultGateway;
            }
            set
            {
                m_ipDefaultGateway = value;
            }
        }

        /// <summary>
        /// String fields start empty instead of null, so callers can format them or read their
        /// Length before anything is assigned.
        /// </summary>
        public NetworkAdapterInfo()
        {
            m_description = "";
            m_macAddress = "";
            m_dhcpEnabled = false;
            m_ipAddress = "";
            m_ipSubnetMask = "";
            m_ipDefaultGateway = "";
        }

    }
}

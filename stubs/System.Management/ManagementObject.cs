// Stand-in for WMI (System.Management), which cannot be had off Windows: the objects that
// ManagementObjectSearcher.Get answers with, holding only the members the program calls.
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    /// <summary>
    /// One named value of a ManagementObject.
    /// </summary>
    public class PropertyData
    {
        string m_name;
        object m_value;

        public string Name
        {
            get
            {
                return m_name;
            }
        }

        public object Value
        {
            get
            {
                return m_value;
            }
        }

        internal PropertyData(string name, object value)
        {
            m_name = name;
            m_value = value;
        }
    }

    /// <summary>
    /// One instance of a WMI class, as a list of its properties.
    /// </summary>
    public class ManagementObject
    {
        List<PropertyData> m_properties = new List<PropertyData>();

        public List<PropertyData> Properties
        {
            get
            {
                return m_properties;
            }
        }

        /// <summary>
        /// The value of the named property, or null when the object has none of that name.
        /// </summary>
        public object this[string propertyName]
        {
            get
            {
                foreach (PropertyData property in m_properties)
                    if (property.Name == propertyName)
                        return property.Value;
                return null;
            }
        }

        internal void Add(string name, object value)
        {
            m_properties.Add(new PropertyData(name, value));
        }
    }

    /// <summary>
    /// The objects a query found.
    /// </summary>
    public class ManagementObjectCollection : IEnumerable
    {
        List<ManagementObject> m_objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            m_objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return m_objects.GetEnumerator();
        }
    }
}

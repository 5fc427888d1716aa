// Stand-in for System.Management's PropertyData: one property of a WMI object (see ManagementObject.cs).
namespace System.Management
{
    public class PropertyData
    {
        public PropertyData(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }
}

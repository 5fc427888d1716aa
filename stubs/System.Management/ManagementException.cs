// Stand-in for System.Management's ManagementException, thrown by ManagementObject.Get (see ManagementObject.cs).
namespace System.Management
{
    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message)
        {
        }
    }
}

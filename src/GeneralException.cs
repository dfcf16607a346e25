using System;

namespace DRAVEVIO.Robotics.Dcl
{
    /// <summary>
    /// An error of a TPS component, holding the exception that caused it.
    /// </summary>
    public class GeneralException : Exception
    {
        public GeneralException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}

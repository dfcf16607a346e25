using System;

namespace DRAVEVIO.Robotics.Dcl
{
    /// <summary>
    /// Reports the errors of TPS components, naming the sender's type and the method.
    /// </summary>
    public static class ExceptionHelp
    {
        /// <summary>
        /// Throws a GeneralException that holds ex.
        /// </summary>
        public static void GenerateException(object sender, string method, Exception ex)
        {
            throw new GeneralException(Describe(sender, method, ex), ex);
        }

        /// <summary>
        /// Throws gex again as it is.
        /// </summary>
        public static void ReThrowException(object sender, string method, GeneralException gex)
        {
            throw gex;
        }

        /// <summary>
        /// Writes the error to standard error without throwing.
        /// </summary>
        public static void HandleException(object sender, string method, Exception ex)
        {
            Console.Error.WriteLine(Describe(sender, method, ex));
        }

        private static string Describe(object sender, string method, Exception ex)
        {
            return sender.GetType().Name + "." + method + ": " + ex.Message;
        }
    }
}

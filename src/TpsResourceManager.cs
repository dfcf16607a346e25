/*
 * Looks up texts in this assembly's "DRAVEVIO.Robotics.Tps.Strings" resource, turning any failure
 * while building the manager or reading a text into a GeneralException that holds the cause.
 */
using DRAVEVIO.Robotics.Dcl;
using System;
using System.Resources;

namespace DRAVEVIO.Robotics.Tps.Resources
{
    /// <summary>
    /// Reads the library's texts from its embedded strings resource.
    /// </summary>
    public class TpsResourceManager
    {
        private ResourceManager _rm;

        public TpsResourceManager()
        {
            try
            {
                _rm = new ResourceManager("DRAVEVIO.Robotics.Tps.Strings", typeof(TpsResourceManager).Assembly);
            }
            catch(Exception e)
            {
                ExceptionHelp.GenerateException(this, "TpsResourceManager", e);
            }
        }

        /// <summary>
        /// Returns the text stored under name.
        /// </summary>
        public string GetString(string name)
        {
            try
            {
                // A name with no entry returns null instead of throwing.
                return _rm.GetString(name);
            }
            catch(Exception e)
            {
                ExceptionHelp.GenerateException(this, "GetString", e);
                // Not reached, since GenerateException always throws; it gives this path a return
                // value.
                return null;
            }
        }
    }
}

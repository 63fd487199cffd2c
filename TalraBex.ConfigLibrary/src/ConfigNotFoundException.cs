/*
 * Defines three exceptions for configuration that is not found; each takes only a message and
 * derives straight from Exception.
 */
using System;

namespace TalraBex.ConfigLibrary
{
    public class ConfigNotFoundException : Exception
    {
        public ConfigNotFoundException(string xiMessage) : base(xiMessage)
        {
        }
    }

    /// <summary>
    /// This derives from Exception, not ConfigNotFoundException, so catching
    /// ConfigNotFoundException catches neither this nor FileConfigNotFoundException.
    /// </summary>
    public class RegConfigNotFoundException : Exception
    {
        public RegConfigNotFoundException(string xiMessage) : base(xiMessage)
        {

        }
    }

    public class FileConfigNotFoundException : Exception
    {
        public FileConfigNotFoundException(string xiMessage) : base(xiMessage)
        {

        }
    }
}

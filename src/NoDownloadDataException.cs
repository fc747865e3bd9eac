using System;

namespace WindowsApplication4
{
    /// <summary>
    /// Thrown by World.init when there is no saved world data and none was downloaded
    /// </summary>
    public class NoDownloadDataException : Exception
    {
        public NoDownloadDataException()
            : base("No world data has been downloaded")
        {
        }
    }
}

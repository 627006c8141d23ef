namespace SolviLix
{
    /// <summary>
    /// Class containing the information from the Transmitter settings dialog
    /// </summary>
    public class TransmitterSettings
    {
        public string connectionname;
        public int connectionindex;
        public bool logging;
        public string logfile;
        public bool zzz;

        /// <summary>
        /// Stores the dialog values unchanged; no field is checked here, so an empty or null log
        /// file path is kept as given.
        /// </summary>
        public TransmitterSettings(string name, int index, bool log, string lfile, bool z)
        {
            connectionname = name;
            connectionindex = index;
            logging = log;
            logfile = lfile;
            zzz = z;

        }
    }
}

using System;

namespace SolviLix
{
    /// <summary>
    /// Members and constructors for the Transmitter EventArgs class
    /// </summary>
    public class TransmitterEventArgs : EventArgs
    {
        /// <summary>
        /// Light tells the operator's window which indicator to show; red marks both failed
        /// connections and server errors.
        /// </summary>
        public enum Light
        {
            green,
            red,
            yellow,
            send
        };

        public bool error; //whether the message is an error or not
        public string message; //message that will be printed out
        public int index; //index of import
        public Light light; //value of the light to be used

        /// <summary>
        /// Constructors set only the fields passed in; the rest keep their defaults, so error is
        /// false, index is 0 and light is green unless given.
        /// </summary>
        public TransmitterEventArgs() { }

        public TransmitterEventArgs(string m)
        {
            message = m;
        }

        public TransmitterEventArgs(int i)
        {
            index = i;
        }

        public TransmitterEventArgs(int i, Light l)
        {
            index = i;
            light = l;
        }

        public TransmitterEventArgs(int i, Light l, string m)
        {
            index = i;
            light = l;
            message = m;
        }

        public TransmitterEventArgs(string m, bool e)
        {
            message = m;
            error = e;
        }

        public TransmitterEventArgs(int i, string m, bool e)
        {
            index = i;
            message = m;
            error = e;
        }
    }
}

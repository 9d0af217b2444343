using System.Collections.Generic;
using Comm.Media;

namespace Device
{
    /// <summary>
    /// The meters that share one link: a serial port or an IP address.
    /// </summary>
    public class Route
    {
        public delegate void ProgressHandler(object sender);
        /// <summary>
        /// Raised with the route as sender, for whoever shows the progress of its meters.
        /// </summary>
        public event ProgressHandler ProgressEvent;

        public string RouteName;
        public int RouteType;          //0: serial, 1: Ethernet
        public int MeterNum;           //the meter whose turn it is
        public List<Meter> MeterList = new List<Meter>();
        public ICommMedia Media;

        /// <summary>
        /// Reports the progress of the route's meters once.
        /// </summary>
        public void Pass()
        {
            if (ProgressEvent != null)
            {
                ProgressEvent(this);
            }
        }
    }
}

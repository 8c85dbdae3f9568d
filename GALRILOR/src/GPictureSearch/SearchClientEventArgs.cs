/*
 * Event data that carries an Exception and a result Stream to event handlers.
 */
using System;

namespace SoltaRia.GALRILOR.GPictureSearch
{
    public class SearchClientEventArgs : EventArgs
    {
        public Exception e { get; set; }

        public System.IO.Stream result { get; set; }
    }
}

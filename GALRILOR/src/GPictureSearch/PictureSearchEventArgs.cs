/*
 * Carries a picture search's status, its response and any exception to event handlers. The default
 * state is Connecting with no result or error, and the copy constructor copies the three
 * references from another instance.
 */
using System;

namespace SoltaRia.GALRILOR.GPictureSearch
{
    public class PictureSearchEventArgs : EventArgs
    {
        public PictureSearchEventArgs()
        {
            Status=SearchStatus.Connecting;
            Result=null;
            Ex=null;
        }

        public PictureSearchEventArgs(PictureSearchEventArgs isea)
        {
            Status=isea.Status;
            Result=isea.Result;
            Ex=isea.Ex;
        }

        public PictureSearchEventArgs(SearchStatus s, GPictureResponse result, Exception ex)
        {
            Status=s;
            Result=result;
            Ex=ex;
        }

        public SearchStatus Status { get; set; }
        public Exception Ex { get; set; }
        public GPictureResponse Result { get; set; }

    } //End Class
} //End Namespace

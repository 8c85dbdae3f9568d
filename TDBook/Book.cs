/*
 * Holds one book's descriptive data, its page list and its 3D size, scale and step values, and
 * reports changes to WPF bindings through INotifyPropertyChanged. Most setters store the value and
 * then call OnPropertyChanged with the property's name, which fires PropertyChanged so that a
 * bound view reads that property again. The collections are plain public lists that send no change
 * notices of their own.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media;

namespace SoltaRia.GALRILOR.TDBook
{
    public class Book  :INotifyPropertyChanged
    {
        string title;

        public string Title
        {
            get { return title; }
            set { title = value;
            OnPropertyChanged("Title");
            }
        }

        string subtitle;

        public string Subtitle
        {
            get { return subtitle; }
            set { subtitle = value;
            OnPropertyChanged("Subtitle");
            }

        }
        string year;

        public string Year
        {
            get { return year; }
            // Year, Publisher and FilePath store their value without raising PropertyChanged, so a
            // view bound to them shows a new value only when it reads the property again.
            set { year = value; }
        }
        string publisher;

        public string Publisher
        {
            get { return publisher; }
            set { publisher = value; }
        }

        /// <summary>
        /// Starts as an empty list, so callers can add authors without a null check; adding or
        /// removing items raises no notification.
        /// </summary>
        public List<string> ListAuthors = new List<string>();

        public string SearchString { get; set; }

        public BookWithPagesType BookType { get; set; }


        public object BookWithPages { get; set; }

        public List<APage> LstPages = new List<APage>();

        public List<string> lstTOC = new List<string>();

      bool _IsOpen;

        public bool IsOpen
        {
            get { return _IsOpen; }
            set { _IsOpen = value;
            OnPropertyChanged("IsOpen");
            }
        }

        string pages;

        public string Pages
        {
            get { return pages; }
            set { pages = value; OnPropertyChanged("Pages");
            }
        }

        int bookid;

        public int Book_Id
        {
            get { return bookid; }
            set { bookid = value;
            OnPropertyChanged("Book_Id");

            }
        }

        string frontcover;

        public string FrontCover
        {
            get { return frontcover; }
            set { frontcover = value;
            OnPropertyChanged("FrontCover");

            }
        }

        string _filepath;

        public string FilePath
        {
            get { return _filepath; }
            set { _filepath = value; }
        }


        string backcover;

        public string BackCover
        {
            get { return backcover; }
            set { backcover = value;
            OnPropertyChanged("BackCover");

            }
        }

        double _width;

        public double Width
        {
            get { return _width; }
            set { _width = value;
            OnPropertyChanged("Width");
            }
        }

        double _lenght;

        public double Lenght
        {
            get { return _lenght; }
            set { _lenght = value;
            // The string passed matches the property's spelling, Lenght; changing one without the
            // other would stop bound views from updating.
            OnPropertyChanged("Lenght");
            }
        }
        double _height;

        public double Height
        {
            get { return _height; }
            set { _height = value;
            OnPropertyChanged("Height");
            }
        }

        double _scaleX;

        public double ScaleX
        {
            get { return _scaleX; }
            set { _scaleX = value;
            OnPropertyChanged("ScaleX");
            }
        }

        double _scaleY;

        public double ScaleY
        {
            get { return _scaleY; }
            set { _scaleY = value;
            OnPropertyChanged("ScaleY");
            }
        }

        double _scaleZ;

        public double ScaleZ
        {
            get { return _scaleZ; }
            set { _scaleZ = value;
            OnPropertyChanged("ScaleZ");
            }
        }

        int _step;

        public int Step
        {
            get { return _step; }
            set { _step = value;
            OnPropertyChanged("Step");
            }
        }

        
/// <summary>
/// Unlike the other lists, this field has no initializer, so it stays null until something assigns
/// it.
/// </summary>
public List<ImageSource> ListPagesImages;
        

        /// <summary>
        /// The empty delegate means the event always has at least one handler, so OnPropertyChanged
        /// can invoke it without a null check even when nothing is bound.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };
        public override string ToString()
        {
            
            // Returns the raw title, which is null until Title is set; WPF uses this text when it
            // shows a Book without a template.
            return title;
        }


        protected void OnPropertyChanged(string info)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(info));
        }
    }
}

/*
 * Holds UI state flags: whether a project is open, a page is selected or opened, the clipboard has
 * data, and the element is a video. Each setter writes its backing field and then raises
 * PropertyChanged with its own property name, so bound controls re-read the value.
 */
using System.ComponentModel;


namespace meltaRo
{
    public class MyDataBinding : INotifyPropertyChanged
    {
        private bool _isProjectOpened;
        private bool _isClipboardHasData;
        private bool _isPageSelected;
        private bool _isPageOpened;
        private bool _elementIsVideo;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsProjectOpened
        {
            get { return _isProjectOpened; }
            set
            {
                // Every assignment raises the event, even when the value is unchanged.
                _isProjectOpened = value;
                // The string must match the property name exactly, or bindings to this property
                // won't refresh.
                OnPropertyChanged("IsProjectOpened");
            }
        }

        public bool IsClipboardHasData
        {
            get { return _isClipboardHasData; }
            set
            {
                _isClipboardHasData = value;
                OnPropertyChanged("IsClipboardHasData");
            }
        }


        public bool IsPageSelected
        {
            get { return _isPageSelected; }
            set
            {
                _isPageSelected = value;
                OnPropertyChanged("IsPageSelected");
            }
        }

        public bool IsPageOpened
        {
            get { return _isPageOpened; }
            set
            {
                _isPageOpened = value;
                OnPropertyChanged("IsPageOpened");
            }
        }

        public bool ElementIsVideo
        {
            get { return _elementIsVideo; }
            set
            {
                _elementIsVideo = value;
                OnPropertyChanged("ElementIsVideo");
            }
        }

        private void OnPropertyChanged(string propertyName) {
            // The check skips raising the event when no listener has subscribed.
            if (PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

}

/*
 * Holds one flag for whether a project is open and reports each assignment through
 * PropertyChanged, so bindings to IsProjectOpened refresh.
 */
using DevExpress.Xpf.Grid;
using System.Windows;
using System.ComponentModel;
using DevExpress.Xpf.Core;

namespace meltaRo
{
    public class ResizeCursorBinding : INotifyPropertyChanged
    {
        private bool _IsProjectOpened;

        //
        // 요약:
        //     값이 true면 프로젝트가 열려있는 것이고, false면 프로젝트가 열려있지 않은 상태이다.
        public bool IsProjectOpened
        {
            get
            {
                return _IsProjectOpened;
            }
            set
            {
                _IsProjectOpened = value;
                // Fires on every assignment, even when the value is unchanged.
                NotifyPropertyChanged("IsProjectOpened");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        //
        // 요약:
        //     인자로 Name을 넘겨주면 Name을 PropertyChanged 이벤트를 발생시킨다.
        private void NotifyPropertyChanged(string propertyName)
        {
            // The local copy keeps the null check and the call on one delegate if a subscriber
            // detaches between them.
            PropertyChangedEventHandler pCE = this.PropertyChanged;
            if (pCE != null)
            {
                pCE(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

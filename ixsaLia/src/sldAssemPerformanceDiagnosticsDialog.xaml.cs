/*
 * A user control that binds to itself and exposes a list of assembly diagnostic elements. The list
 * setter moves the CollectionChanged subscription from the old collection to the new one.
 * Replacing the list and changing its contents both raise PropertyChanged for the same property,
 * so bindings refresh in either case.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace ixsaLia
{
    public partial class sldAssemPerfDiagnosticsUC : UserControl, INotifyPropertyChanged
    {
        private ObservableCollection<AssemDiagnosticElement> _assemDiagnosticsEleList;

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
            }
        }

        public sldAssemPerfDiagnosticsUC()
        {            
            InitializeComponent();
            // Bindings resolve against this control's own properties; the list is assigned
            // afterwards and announced through PropertyChanged.
            this.DataContext = this;
            AssemDiagnosticsEleList = new ObservableCollection<AssemDiagnosticElement>();
        }

        private void AssemDiagnosticsEleList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("AssemDiagnosticsEleList");
        }

        public ObservableCollection<AssemDiagnosticElement> AssemDiagnosticsEleList
        {
            get
            {
                return _assemDiagnosticsEleList;
            }
            set
            {
                if (_assemDiagnosticsEleList != null)
                {
                    // The getter still returns the old collection here, so the handler is removed
                    // from it before the field is replaced.
                    AssemDiagnosticsEleList.CollectionChanged -= new NotifyCollectionChangedEventHandler(AssemDiagnosticsEleList_CollectionChanged);
                }
                _assemDiagnosticsEleList = value;
                if (_assemDiagnosticsEleList != null)
                {
                    AssemDiagnosticsEleList.CollectionChanged += new NotifyCollectionChangedEventHandler(AssemDiagnosticsEleList_CollectionChanged);
                }
                OnPropertyChanged("AssemDiagnosticsEleList");
            }
        }
    }
}
